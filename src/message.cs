/*
 * Holds a two-line text message, its vertical screen position and a flag saying whether it is
 * shown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hockey_Fights
{
    class message
    {
        public bool Active;      //Message visible
        public string Text1;           // Top Line
        public string Text2;           // Second Line
        public int Y;               // Y Position
        /// <summary>
        /// A new message starts visible, so Active must be set false to hide it.
        /// </summary>
        public message(string text1, string text2, int y) { Text1 = text1; Text2 = text2; Y = y; Active = true; }
    }
}
