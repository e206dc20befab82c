/*
 * Combo display data: position, target position, shake offset, count, team and a shake counter
 * whose maximum defaults to 10.
 */
using Microsoft.Xna.Framework;

namespace Hockey_Fights
{
    class combo
    {
        public Vector2 Position;
        public Vector2 Target_Position;
        public Vector2 Shake;
        public int Count;
        public int Team;

        public int Shake_Counter;
        public int Shake_Counter_Max = 10;
    }
}
