using System;
using Microsoft.Xna.Framework;

namespace Hockey_Fights
{
    static class MyMath
    {
        /// <summary>
        /// One shared generator feeds every random helper here, so they all draw from a single
        /// sequence.
        /// </summary>
        private static Random randomize = new Random();

        //Calculate where vector is pointing 
        public static float GetAngle(Vector2 Vector)
        {
            // Angle is measured clockwise from straight up on screen, where Y grows downward:
            // (0,-1) gives 0 and (1,0) gives pi/2.
            return (float)Math.Atan2(Vector.X, -Vector.Y);
        }

        //Get vector with input angle 
        public static Vector2 GetVector(float Angle)
        {
            // This is the inverse of GetAngle: angle 0 gives (0,-1), which points up on screen.
            return new Vector2((float)Math.Sin(Angle), -(float)Math.Cos(Angle));
        }

        //Point target in direction pointing to source 
        public static Vector2 PointTo(Vector2 Source, Vector2 Target)
        {
            Target = Target - Source; //Calculate direction
            // When Source equals Target the difference has zero length, and normalizing it gives
            // NaN components.
            Target.Normalize(); //Shorten vector to length 1

            return Target;
        }

        //Returns random integer between input values
        public static int GetRandomInteger(int Min, int Max)
        {
            // Random.Next excludes its upper bound, so the +1 makes Max inclusive; Max of
            // int.MaxValue would overflow.
            return randomize.Next(Min, Max + 1);
        }

        //Returns random double between 0 and 1 
        public static double GetRandomDouble()
        {
            return randomize.NextDouble();
        }

        //Linear interpolation between two values 
        public static float Lerp(float a, float b)
        {
            // The weight is random, so this returns a random value between a and b rather than a
            // fixed blend.
            return MathHelper.Lerp(a, b, (float)randomize.NextDouble());
        }

        //Wraps angle to be between 0 and 360 
        public static float WrapAngle360(float angle)
        {
            // Only one 360 is added or subtracted, so only inputs from -360 up to 720 end in
            // range; 730 becomes 370.
            if (angle < 0) angle += 360;
            if (angle >= 360) angle -= 360;
            return angle;
        }

        //Turns angle towards target angle with defined speed 
        public static float Turn(float currentAngle, float desiredAngle, float turnSpeed)
        {
            // Eliminate any values greater than 2*pi
            float difference = MathHelper.WrapAngle(desiredAngle - currentAngle);

            // The clamp limits each call to at most turnSpeed radians, and the result is wrapped
            // to -pi..pi.
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);
            return MathHelper.WrapAngle((currentAngle + difference));
        }

        public static Color Color_Pastel()
        {
            // An upper bound of 256 is exclusive, so channels run 128..255, fit in a byte and stay
            // light.
            return new Color((byte)randomize.Next(128, 256), (byte)randomize.Next(128, 256), (byte)randomize.Next(128, 256));
        }

        public static Color Color_All()
        {
            // Each channel covers the full byte range 0..255.
            return new Color((byte)randomize.Next(0, 256), (byte)randomize.Next(0, 256), (byte)randomize.Next(0, 256));
        }
    }
}
