using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hockey_Fights
{
    /// <summary>
    /// This is a plain data holder; until assigned, every field keeps its default of zero or null.
    /// </summary>
    class StarEffect
    {
        public float Scale;               //Size of star
        public float Rotation;            //Angle rotated
        public float Speed;               //Double the speed at first, then trails off to normal
        /// <summary>
        /// This is used as an alpha value, so it stays within the byte range 0..255.
        /// </summary>
        public int Fade;                  //255 for normal, 128 for fading
        public Vector2 Position;          //Position
        public Vector2 Direction;         //Direction star is moving in
        public Color Colour;              //Colour at present, fairly random
    }
}
