using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hockey_Fights
{
    /// <summary>
    /// Mutable state for one fighter in a match: position, life and damage, animation frame, input
    /// flags and per-team stats. All fields are public and set directly by game code.
    /// </summary>
    class Fighter
    {
        public float X;                         //X Postion for player
        public float Y;                         //Y Position for player
        public float Target_X;                  //Depth X Position for player
        public float Damage;                    //Current Damage Rating
        public float Life;                      //Current Life Left
        /// <summary>
        /// Frame counts sprite sheet cells, not indexes into the stats arrays, so the two must not
        /// be used interchangeably.
        /// </summary>
        public int Frame;                       //Equal to frame on Sprite Sheets (grid count / 2 + 1), not to be equalised with stats array
        public int Delay;                       //Time between frame changes
        public int Block;                       //If player is blocking
        public float Preview_X;                 //Positioning on Char Menu
        public bool Is_Human;                   //Is player or 'define' CPU
        public bool A_Pressed;    //Detects Fresh A Button on CPU or Human
        public bool B_Pressed;    //Fresh B Button
        public bool X_Pressed;    //Fresh X Button
        public bool Y_Pressed;    //Fresh Y Button
        public bool Start_Pressed;        //Fresh Start Button
        public bool Move_Pressed;     //Fresh Left Analogue (Precise)
        public bool Back_Pressed;     //Fresh Back Button

        public bool Detected_Punch;                  //Detects if other player is in punch range
        public bool Is_Ready;               //Intro Status
        public int Gamepad;                 //If human equals assigned GamePad
        public int Other_Team;              //If CPU equals chosen other team
        /// <summary>
        /// Always 12 entries, allocated with the fighter; nothing here resizes it.
        /// </summary>
        public Vector2[] Teeth = new Vector2[12];                //X and Y positions for teeth being displayed on hit Frame
        public SpriteEffects Flip;              //Direction for player to be facing, Left or Right
        public int Shake;                   //Screen shake
        public int Hits_InARow;             //Number of times attacked in row (resets on pause)
        public int Break_Out;               //Almost same as Hits_InARow, but is considered how many moves away from break out
        public int Number;                  //Number on jersey to be chosen
        public int Wins;                    //Number of wins by player, to give star

        /// <summary>
        /// These five stats share names with the per-team arrays kept in SaveGameData: Life,
        /// Damage_Max, Damage_Gain, Speed and Jersey.
        /// </summary>
        public int Life_Max;                //Max points for life - default is 140, can change
        public int Damage_Max;              //Maximum points for damage - default is 9, can change
        public int Damage_Gain;             //Points lost with each hit - default is 8, can change
        public int Speed;                   //Speed for running - default is 0, can change
        public int Jersey;                  //Jersey size - default is 5, can change
    }
}
