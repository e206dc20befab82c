/*
 * One blood particle's position, direction and speed; the constructor also keeps the first speed
 * in Starting_Speed, which later changes to Speed leave unchanged.
 */
using Microsoft.Xna.Framework;

namespace Hockey_Fights
{
    class blood
    {
        public Vector2 Position, Direction;
        public float Speed;
        public float Starting_Speed;

        public blood(Vector2 position, Vector2 direction, float speed)
        {
            Position = position;
            Direction = direction;

            Speed = speed;
            Starting_Speed = speed;
        }
    }
}
