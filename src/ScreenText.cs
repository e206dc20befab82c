using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hockey_Fights
{
    class ScreenText
    {
        public string Word;             //Current text
        /// <summary>
        /// Counter starts at 10, not 0.
        /// </summary>
        public float Counter = 10f;      //Alpha amount
        /// <summary>
        /// The constructor leaves Stage at 0, outside the 1–3 range listed.
        /// </summary>
        public int Stage;               //1 is rising, 2 is static, 3 is fading
        public Color Colour;            //Colour of text
        public ScreenText(string word, Color colour) { Word = word; Colour = colour; }
    }
}
