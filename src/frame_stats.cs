using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hockey_Fights
{
    class frame_stats
    {
        /// <summary>
        /// Time and To are parallel and indexed by frame: frame 0 lasts 20 frames, then moves to
        /// frame 1.
        /// </summary>
        public int[] Time = new int[35] { 20, 20, 10, 10, 15, 15, 20, 20, 10, 30, 15, 15, 15, 15, 10, 15, 15, 20, 20, 5, 15, 5, 5, 15, 5, 5, 15, 5, 5, 15, 5, 10, 10, 10, 10 };  // Time in frames between frame change
        /// <summary>
        /// Every target is below 35, so chained lookups stay in bounds.
        /// </summary>
        public int[] To = new int[35] { 1, 14, 2, 3, 17, 17, 7, 7, 8, 17, 11, 12, 12, 12, 14, 14, 14, 18, 17, 20, 21, 17, 23, 24, 17, 26, 27, 17, 29, 30, 17, 17, 17, 17, 17 };   // what frame it goes to next
    }
}
