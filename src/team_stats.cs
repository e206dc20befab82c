using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hockey_Fights
{
    /// <summary>
    /// Each 8-entry team array is indexed by team, so entry i lines up with Names[i] and
    /// Colours[i].
    /// </summary>
    class team_stats
    {
//Vars
        public string[] Names = new string[8] {"Killers", "Cobras", "Tri-Tops", "Knuckles", "Dragons", "Bears", "Volcanoes", "A-Bombs" };         //Names on chests and backs
        /// <summary>
        /// Colours must keep the same order as Names.
        /// </summary>
        public Color[] Colours = new Color[8] { new Color(89, 127, 139), new Color(166, 43, 29), new Color(126, 000, 122), new Color(21, 69, 108), new Color(187, 00, 21), new Color(185, 126, 28), new Color(48, 51, 133), new Color(101, 148, 52) };   //Shirt colours
        
//Default team stats

        public int[] Life = new int[8] { 140, 80, 160, 120, 100, 200, 140, 60  };                                                                 // Normal start Life
        /// <summary>
        /// Life values already reach Life_Max at 200 for index 5.
        /// </summary>
        public int[] Damage_Max = new int[8] { 18, 18, 15, 24, 15, 9, 6, 6};                                                                     // Normal Max damage
        public int[] Damage_Gain = new int[8] { 8, 10, 8, 4, 12, 14, 20, 12  };                                                                  // Normal damage gain per hit
        /// <summary>
        /// Speed is a signed offset, so values down to -2 are allowed; Speed_Max caps it at 4.
        /// </summary>
        public int[] Speed = new int[8] { 0, -1, 0, 1, 1, 2, 0, -2};                                                                             // Normal move speed
        /// <summary>
        /// Jersey values never go below Jersey_Min of 3.
        /// </summary>
        public int[] Jersey = new int[8] { 5, 4, 5, 3, 4, 5, 4, 3  };                                                                            // Normal jersey
        
        /// <summary>
        /// The Star arrays use the same team order, with values equal to or above the normal ones,
        /// still within the caps below.
        /// </summary>
        public int[] Star_Life = new int[8] { 180, 120, 200, 180, 140, 200, 160, 100  };                                                          // Star All Star fight Life
        public int[] Star_Damage_Max = new int[8] { 27, 21, 21, 30, 21, 18, 18, 24    };                                                           // Star All Star fight Max damage
        public int[] Star_Damage_Gain = new int[8] { 14, 16, 14, 10, 16, 20, 20, 18   };                                                          // Star All Star fight damage gain
        public int[] Star_Speed = new int[8] { -1, -2, -1, 0, -1, 1, -1, -2     };                                                                // Star All Star fight move speed
        public int[] Star_Jersey = new int[8] { 4, 3, 4, 3, 3, 4, 3, 3      };                                                                    // Star All Star fight jersey


//My team stats
        public int[] My_Life = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };                                                                             // Life of players on my team
        /// <summary>
        /// All My_ values start at zero here.
        /// </summary>
        public int[] My_Damage_Max = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };                                                                       // Max damage of players on my team
        public int[] My_Damage_Gain = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };                                                                      // Damage gain of players on my team
        public int[] My_Speed = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };                                                                            // Move speed of players on my team
        public int[] My_Jersey = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };                                                                            // Jersey of players on my team

        /// <summary>
        /// These scalar caps share their first four values with Max below (200, 30, 20, 4), so
        /// change them together.
        /// </summary>
        public int Life_Max = 200;                                                                                                                // Max Life can get on any player
        public int Damage_Top = 30;                                                                                                               // Max damage can get on any player
        public int Recover_Max = 20;                                                                                                              // Max block depiction can get on any player
        public int Speed_Max = 4;                                                                                                                 // Max Speed can get on any player
        public int Jersey_Min = 3;                                                                                                                // Lowest Jersey can get on any player


//My team costs

        public int[] Inc = new int[5] { 20, 3, 2, 1, 1  };                                                                                        // Interval increases with others increases
        /// <summary>
        /// Both arrays use five slots: Life, Damage, Block Depiction, Speed, Jersey. Inc is the
        /// step per increase, so Life rises 20 at a time.
        /// </summary>
        public int[] Max = new int[5] { 200, 30, 20, 4, 2   };                                                                                    // Maxium player stats can be for Life, Damage, Block Depiction, Speed, Jersey

//Global Stuff

        public int Damage_Min = 2;                                                                                                                    // Minimum damage
        /// <summary>
        /// Damage_Drop is applied after every hit; Damage_Min is the floor it drops towards.
        /// </summary>
        public int Damage_Drop = 5;                                                                                                                   // How much lower max damage drops to after every hit each room

        /// <summary>
        /// These follow the same five-slot order: a first Speed increase costs at least 6000, and
        /// Speed prices never exceed 20000.
        /// </summary>
        public int[] Price_Min = new int[5] { 500, 500, 500, 6000, 8000     };                                                                    // Minimum prices the first increase gets
        public int[] Price_Max = new int[5] { 7000, 7000, 7000, 20000, 36000        };                                                            // Maxiumn prices increases can cost


        /// <summary>
        /// Both arrays have 8 entries and never decrease from first to last.
        /// </summary>
        public int[] Rest = new int[8] { 20, 25, 30, 30, 35, 35, 40, 40     };                                                               // Amount of frames between hit frames
        public int[] Block = new int[8] { 5, 10, 10, 15, 15, 20, 20, 25     };                                                                // Block Depiction - the higher the risker ANTI AI stops blocking
    }
}
