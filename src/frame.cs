/*
 * Names the fighter animation frames: grabs, knockouts, hits, victory and intro poses, jersey
 * moves, stance, four punch kinds in three steps each, and four blocks. Members number from zero
 * in order, so Grab1 is 0 and Block_Front_High is 34.
 */
#region " Hockey_Fights_Using "

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace Hockey_Fights
{
    /// <summary>
    /// Inserting or reordering members renumbers every member after them.
    /// </summary>
    enum frame
    {
        Grab1,
        Grab2,

        KO1,
        KO2,

        Gut_Hit,
        Face_Hit,

        Victory1,
        Victory2,

        Intro1,
        Intro2,

        Jersey1,
        Jersey2,
        Jersey3,

        Jersey_Hit,
        Jersey_Punch1,
        Jersey_Punch2,
        Jersey_Knee,

        Stance1,
        Stance2,

        Punch_Back_High1,
        Punch_Back_High2,
        Punch_Back_High3,

        Punch_Back_Low1,
        Punch_Back_Low2,
        Punch_Back_Low3,

        Punch_Front_Low1,
        Punch_Front_Low2,
        Punch_Front_Low3,

        Punch_Front_High1,
        Punch_Front_High2,
        Punch_Front_High3,

        Block_Back_High,
        Block_Back_Low,
        Block_Front_Low,

        Block_Front_High
    }
}
