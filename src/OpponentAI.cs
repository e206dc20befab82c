/*
 * Opponent AI counters; Opponent indexes the eight-entry Opponents array, read as
 * Opponents[Opponent].
 */
namespace Hockey_Fights
{
    class OpponentAI
    {
        public int Opponent;
        public int Block;
        public int Block_Max;
        public int Rest;
        public int Rest_Max;
        public int Jersey;
        public int Jersey_Max;

        public int[] Opponents = new int[8];
    }
}
