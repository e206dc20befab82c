/*
 * Runs hit resolution for a fight and the between-bouts stat shop, both working on shared Game1
 * state. Hit takes Life from the opponent. It either ends the bout with a knockout (Victory, Wins,
 * VP_Target, sounds) or feeds the combo and the crowd cross-fade, and it then spawns rings of
 * stars at the fist for strong hitters. Show_Frame sets a fighter's animation frame and how long
 * that frame is held. The shop runs Stats_Init once, then Stats_Nav and Stats_Draw each frame.
 * Stats_Nav reads the primary pad, moves between eight teams and five stats, and spends
 * VictoryPoints; it ends by calling Find_Price so that Price matches the selection Stats_Draw
 * shows and the next purchase charges.
 */
#region Using Statement
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

#endregion

namespace Hockey_Fights
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Objects

        #region Do Stuff

        /// <summary>
        /// Sets fighter i to frame 0 and the opponent to frame 10 after clearing i's hit streak and
        /// the combo. It refills only the opponent's Break_Out, then plays the jersey cue, a crowd
        /// cue and the chant.
        /// </summary>
        private void Jersey_Init(int i)
        {
            Team[i].Hits_InARow = 0;

            Combo_Clear();

            Show_Frame(i, 0);
            Show_Frame(Team[i].Other_Team, 10);

            Team[Team[i].Other_Team].Break_Out = Break_Out_Max;

            MySoundBank.PlayCue("jersey");
            MySoundBank.PlayCue("crowd_react" + MyMath.GetRandomInteger(0, 1).ToString());

            Chant.Play();
        }

        /// <summary>
        /// Each call replaces both Frame and Delay, so any time left on the previous frame is
        /// dropped.
        /// </summary>
        private void Show_Frame(int team, int f)
        {
            Team[team].Frame = f;
            Team[team].Delay = Frame_Stats.Time[f];

            // Frames 14 to 16 and 19 to 30 add the fighter's Speed to the table time, so a larger
            // Speed value holds these frames longer. Frames 17, 18 and all others keep the table
            // time alone.
            if (Team[team].Frame == 19 ||
                Team[team].Frame == 20 ||
                Team[team].Frame == 21 ||
                Team[team].Frame == 22 ||
                Team[team].Frame == 23 ||
                Team[team].Frame == 24 ||
                Team[team].Frame == 28 ||
                Team[team].Frame == 29 ||
                Team[team].Frame == 30 ||
                Team[team].Frame == 25 ||
                Team[team].Frame == 26 ||
                Team[team].Frame == 27 ||
                Team[team].Frame == 14 ||
                Team[team].Frame == 15 ||
                Team[team].Frame == 16)
            {
                Team[team].Delay += Team[team].Speed;
            }
        }

        private void Hit(int team)
        {
            // Damage / 100 is the Lerp weight between the shared Team_Stats.Damage_Min and this
            // fighter's own Damage_Max. Frames 15 and 16 deal half of that amount.
            if (Team[team].Frame == 15 || Team[team].Frame == 16) Team[Team[team].Other_Team].Life -= MathHelper.Lerp(Team_Stats.Damage_Min, Team[team].Damage_Max, Team[team].Damage / 100) / 2;
            else Team[Team[team].Other_Team].Life -= MathHelper.Lerp(Team_Stats.Damage_Min, Team[team].Damage_Max, Team[team].Damage / 100);

            if (Team[Team[team].Other_Team].Life <= 0)
            {
                // Clamping to exactly 0 is what lets the Life == 0 tests below find the loser.
                Team[Team[team].Other_Team].Life = 0;
                // A Delay of 600 on the attacker replaces its normal frame time, while the loser
                // is switched to frame 2.
                Team[team].Delay = 600;

                Show_Frame(Team[team].Other_Team, 2); 
                Text.Add(new ScreenText("KNOCK OUT!", Color.Red));

                MySoundBank.PlayCue("knockout");
                Crowd_Stop_All();
                MySoundBank.PlayCue("slomo");
                MySoundBank.PlayCue("crowd_react1");

                Music_Game.Pause();

                // Points are staged only when Team[1] is not human. VP_Target is a total to reach,
                // not a gain. If Team[1] was knocked out, the reward is (Opponent + 1) times 600
                // with Use_Star_Stats or 300 without, so Opponent 2 gives 1800 or 900. Otherwise
                // the target equals the current points and nothing is added.
                if (!Team[1].Is_Human)
                {
                    if (Team[1].Life == 0) 
                    {
                        if (Use_Star_Stats) VP_Target = VictoryPoints + (OpponentAi.Opponent + 1) * 600;
                        else VP_Target = VictoryPoints + (OpponentAi.Opponent + 1) * 300;
                    }
                    else VP_Target = VictoryPoints;
                }

                Crowd_Fade_Target = 200;
                Victory = true;

                // Combo_Update is reached only in the else branch, and clearing here means the
                // knockout blow never extends a combo.
                Combo_Clear();

                // The side left at Life 0 is the loser, so Team[1] is credited when Team[0] fell
                // and Team[0] in every other case.
                if (Team[0].Life == 0) Team[1].Wins++;
                else Team[0].Wins++;
            }
            else
            {
                // On a non-knockout hit a random punch cue plays. A grunt follows only when the
                // roll returns 0, and a crowd reaction only for hitters with Damage of 50 or more.
                MySoundBank.PlayCue("punch" + MyMath.GetRandomInteger(0, 4).ToString());
                
                if (MyMath.GetRandomInteger(0, 2) == 0) 
                    MySoundBank.PlayCue("grunt" + MyMath.GetRandomInteger(0, 3).ToString());

                if (Team[team].Damage >= 50) MySoundBank.PlayCue("crowd_react" + MyMath.GetRandomInteger(0, 1).ToString());

                // Each landed non-knockout hit raises the target by 0.1, capped at 1, so ten hits
                // starting from 0 reach the cap.
                Cross_Fade_Target += 0.1f;
                if (Cross_Fade_Target > 1) Cross_Fade_Target = 1;

                // The combo is updated only on this branch.
                Combo_Update(team);
            }

            //Star Hits | 50
            if (Team[team].Damage >= 50)
            {
                #region Get Hit Point

                // p stays Vector2.Zero unless the attacker is on one of the six frames below. For
                // team 0 the point lies right of X and for team 1 left of it, mirroring the two
                // fighters.
                Vector2 p = Vector2.Zero;

                if (Team[team].Frame == 20)//Point
                {
                    if (team == 0) p = new Vector2(Team[team].X + 170, 294);
                    else p = new Vector2(Team[team].X - 171, 294);
                }
                else if (Team[team].Frame == 29)//Punch
                {
                    if (team == 0) p = new Vector2(Team[team].X + 170, 328);
                    else p = new Vector2(Team[team].X - 168, 328);
                }
                else if (Team[team].Frame == 26)//Uppercut
                {
                    if (team == 0) p = new Vector2(Team[team].X + 164, 466);
                    else p = new Vector2(Team[team].X - 164, 388);
                }
                else if (Team[team].Frame == 23)//Jab
                {
                    if (team == 0) p = new Vector2(Team[team].X + 164, 425);
                    else p = new Vector2(Team[team].X - 164, 425);
                }
                else if (Team[team].Frame == 16)//Go Top
                {
                    if (team == 0) p = new Vector2(Team[team].X + 153, 437);
                    else p = new Vector2(Team[team].X - 153, 437);
                }
                else if (Team[team].Frame == 15)//Go
                {
                    if (team == 0) p = new Vector2(Team[team].X + 108, 329);
                    else p = new Vector2(Team[team].X - 108, 329);
                }

                #endregion

                // Zero doubles as the no-hit-point marker, so every other frame spawns no stars,
                // knockout or not.
                if (p != Vector2.Zero)
                {
                    Color c0 = Color.Red;
                    Color c1 = Color.Yellow; 

                    int s;
                    float t;
                    float r;

                    // n sets how many rings burst. Damage 50 gives weight 0 and n = 1, and Damage
                    // 100 gives n = 5. j runs from 0 up to n inclusive, so n = 1 already makes two
                    // rings.
                    float n = MathHelper.Lerp(1, 5, (Team[team].Damage - 50) / 50);

                    for (int j = 0; j <= n; j++)
                    {
                        // Ring j holds 2^(j+2) stars, that is 4, 8, 16, 32, 64 and 128 for j = 0
                        // to 5. The two rings at Damage 50 spawn 12 stars and the six at Damage
                        // 100 spawn 252.
                        s = (int)Math.Pow(2, j + 2);
                        // t is the angle step in degrees, 90 for the first ring and 45 for the
                        // next. r is a random offset below t that rotates the whole ring while its
                        // stars stay evenly spaced around the circle.
                        t = 360f / s;
                        r = MyMath.GetRandomInteger(0, (int)t - 1);

                        for (int i = 0; i < s; i++)
                        {
                            // Star i points at i * t + r degrees. As j climbs toward 5 the third
                            // argument grows from 10 to 40 and the fourth shrinks from 1 to 0.25.
                            // The colour moves from red toward yellow by j / n.
                            Star_Create(p,
                                        MyMath.GetVector(MathHelper.ToRadians(i * t + r)),
                                        MathHelper.Lerp(10, 40, j / 5f),
                                        MathHelper.Lerp(1, 0.25f, j / 5f),
                                        Color.Lerp(c0, c1, j / n));
                        }
                    }

                }
            }
        }

        #endregion

        #region State of Stats

        /// <summary>
        /// Opens the shop on team 0 and stat 0 with no purchase recorded. Price is computed here so
        /// it is valid before any navigation.
        /// </summary>
        private void Stats_Init()
        {
            Stat_Changed = false;

            Stat_Team = 0;
            Stat_Selection = 0;

            Find_Price();

            // The preview starts a full image width left of x = 0 and Stats_Nav eases it toward
            // 320. Changing team restarts it from only half a width to the left.
            Team[0].Preview_X = -image_preview[Stat_Team].Width;
        }

        /// <summary>
        /// Handles one input per call through an else-if chain. Directions are checked before A,
        /// and A before B or Back, so a held direction keeps A from buying.
        /// </summary>
        private void Stats_Nav()
        {
            Control = GamePad.GetState(Primary_Pad);

            // Move_Pressed clears only when every D-pad direction is up and the stick is exactly
            // at rest, so one push moves one step and holding does not repeat. A and B latch the
            // same way and clear on release.
            if (Control.DPad.Right == ButtonState.Released &&
                Control.DPad.Left == ButtonState.Released &&
                Control.DPad.Up == ButtonState.Released &&
                Control.DPad.Down == ButtonState.Released &&
                Control.ThumbSticks.Left == Vector2.Zero) Move_Pressed = false;

            if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;
            if (Control.Buttons.B == ButtonState.Released) B_Pressed = false;

            if (Control.DPad.Left == ButtonState.Pressed || Control.ThumbSticks.Left.X < 0)
            {
                if (Move_Pressed == false)
                {
                    Stat_Team--;
                    // Teams wrap around 0 to 7 in both directions.
                    if (Stat_Team == -1) Stat_Team = 7;

                    // Only the change of team resets the preview slide.
                    Team[0].Preview_X = -image_preview[Stat_Team].Width/2;
                    
                    Move_Pressed = true;

                    MySoundBank.PlayCue("nav");
                }
            }
            else if (Control.DPad.Right == ButtonState.Pressed || Control.ThumbSticks.Left.X > 0)
            {
                if (Move_Pressed == false)
                {
                    Stat_Team++;
                    
                    if (Stat_Team == 8) Stat_Team = 0;

                    Team[0].Preview_X = -image_preview[Stat_Team].Width/2;
                    
                    Move_Pressed = true;

                    MySoundBank.PlayCue("nav");
                }
            }
            else if (Control.DPad.Up == ButtonState.Pressed || Control.ThumbSticks.Left.Y > 0)
            {
                if (Move_Pressed == false)
                {
                    Stat_Selection--;
                    // Stats wrap around 0 to 4, in the row order Stats_Draw uses: life, damage,
                    // recovery, speed, jersey.
                    if (Stat_Selection == -1) Stat_Selection = 4;

                    Move_Pressed = true;

                    MySoundBank.PlayCue("nav");
                }
            }
            else if (Control.DPad.Down == ButtonState.Pressed || Control.ThumbSticks.Left.Y < 0)
            {
                if (Move_Pressed == false)
                {
                    Stat_Selection++;
                    if (Stat_Selection == 5) Stat_Selection = 0;

                    Move_Pressed = true;

                    MySoundBank.PlayCue("nav");
                }
            }
            else if (Control.Buttons.A == ButtonState.Pressed)
            {
                if (A_Pressed == false)
                {
                    // Trial mode only shows the locked message. The A latch below is still set, so
                    // the message is not raised again while A stays held.
                    if (Guide.IsTrialMode)
                    {
                        Error_Call((PlayerIndex)Primary_Pad, "LOCKED", 
                                                "You must Unlock the Full Game to use Victory Points to boost your stats.  Unlock the Full Game now to get an instant 5000 Victory Points! ", 
                                                new List<string>() { "Cancel", "Unlock Full Game" }, 
                                                MessageBoxIcon.Warning);
                    }
                    else 
                    {
                        // Each purchase works the same way. It goes ahead only while the stat is
                        // below its cap and VictoryPoints cover Price. It then subtracts Price,
                        // adds Inc and marks Stat_Changed for the save on exit. A capped stat or
                        // too few points does nothing, with no sound.
                        if (Stat_Selection == 0)
                        {
                            if (Team_Stats.My_Life[Stat_Team] < Team_Stats.Max[Stat_Selection])
                            {
                                // Price was set by Find_Price on the previous call for this same
                                // team and stat, since nothing can change the selection in the
                                // same call as A.
                                if (VictoryPoints >= Price) //CAN AFFORD
                                {
                                    Stat_Changed = true;

                                    VictoryPoints -= Price;
                                    Team_Stats.My_Life[Stat_Team] += Team_Stats.Inc[Stat_Selection];
                                    MySoundBank.PlayCue("buy");
                                }
                            }
                        }

                        if (Stat_Selection == 1)
                        {
                            if (Team_Stats.My_Damage_Max[Stat_Team] < Team_Stats.Max[Stat_Selection])
                            {
                                if (VictoryPoints >= Price) //CAN AFFORD
                                {
                                    Stat_Changed = true;

                                    VictoryPoints -= Price;
                                    Team_Stats.My_Damage_Max[Stat_Team] += Team_Stats.Inc[Stat_Selection];
                                    MySoundBank.PlayCue("buy");
                                }
                            }
                        }

                        if (Stat_Selection == 2)
                        {
                            if (Team_Stats.My_Damage_Gain[Stat_Team] < Team_Stats.Max[Stat_Selection])
                            {
                                if (VictoryPoints >= Price) //CAN AFFORD
                                {
                                    Stat_Changed = true;

                                    VictoryPoints -= Price;
                                    Team_Stats.My_Damage_Gain[Stat_Team] += Team_Stats.Inc[Stat_Selection];
                                    MySoundBank.PlayCue("buy");
                                }
                            }
                        }

                        // Speed is bought downward by subtracting Inc. This is allowed while
                        // My_Speed is above -2, and a lower value draws as a longer bar.
                        if (Stat_Selection == 3)
                        {
                            if (Team_Stats.My_Speed[Stat_Team] + 2 > 0)
                            {
                                if (VictoryPoints >= Price) //CAN AFFORD
                                {
                                    Stat_Changed = true;

                                    VictoryPoints -= Price;
                                    Team_Stats.My_Speed[Stat_Team] -= Team_Stats.Inc[Stat_Selection];
                                    MySoundBank.PlayCue("buy");
                                }
                            }
                        }

                        if (Stat_Selection == 4)
                        {
                            // 2 - (My_Jersey - 3) equals 5 - My_Jersey. Jersey is bought downward
                            // while that measure stays below Max[4], so My_Jersey 5 starts the
                            // measure at 0.
                            if (2 - (Team_Stats.My_Jersey[Stat_Team] - 3) < Team_Stats.Max[Stat_Selection])
                            {
                                if (VictoryPoints >= Price) //CAN AFFORD
                                {
                                    Stat_Changed = true;

                                    VictoryPoints -= Price;
                                    Team_Stats.My_Jersey[Stat_Team] -= Team_Stats.Inc[Stat_Selection];
                                    MySoundBank.PlayCue("buy");
                                }
                            }
                        }
                    }

                    // The latch is set whether or not anything was bought, so holding A never buys
                    // twice.
                    A_Pressed = true;
                }
            }
            else if (Control.Buttons.Back == ButtonState.Pressed ||
                     Control.Buttons.B == ButtonState.Pressed)
            {
                // Acts only when both latches are clear, so a held button cannot trigger this
                // again.
                if (!Back_Pressed && !B_Pressed) //NEVER HOLD
                {
                    FadeTo(state.Title);
                    
                    // A save is requested only when something was bought, so browsing alone writes
                    // nothing.
                    if (Stat_Changed) SaveGameRequested = 30; //SAVE IF CHANGED

                    Back_Pressed = true;
                    B_Pressed = true;

                    MySoundBank.PlayCue("click");
                }

            }

            // Runs after any change of team, stat or level, so Stats_Draw and the next A press see
            // the current price. The preview then moves one fifth of its remaining distance to 320
            // on each call: from -200 to -96, then to about -13.
            Find_Price();

            //Preview Image
            Team[0].Preview_X += (320 - Team[0].Preview_X) / 5;


            // Pulse rises by 0.1 per call and wraps at 360, which keeps it bounded. Stats_Draw
            // passes it to Math.Sin to bob the pointer arrows.
            Pulse += 0.1f;
            if (Pulse >= 360) Pulse -= 360;

        }

        private void Stats_Draw()
        {
            //Background
            spriteBatch.Draw(image_back0, new Vector2(HALF_WIDTH, HALF_HEIGHT), null, new Color(255, 255, 255, 64), 0.0f, new Vector2(image_gloves.Width / 2, image_gloves.Height / 2), 2, SpriteEffects.None, 0f);
            // Tints the left half of the screen with the selected team's colour at alpha 64.
            spriteBatch.Draw(image_box, new Rectangle(0, 0, HALF_WIDTH, HEIGHT), new Color(Team_Stats.Colours[Stat_Team].R, Team_Stats.Colours[Stat_Team].G, Team_Stats.Colours[Stat_Team].B, (byte)64));

            spriteBatch.Draw(image_lightning, new Vector2(HALF_WIDTH, HALF_HEIGHT), null, Color.White, 0.0f, new Vector2(image_lightning.Width / 2, image_lightning.Height / 2), 1, SpriteEffects.None, 0f);

            spriteBatch.Draw(image_logo[Stat_Team], new Vector2(150, 225), null, Color.White, 0.0f, new Vector2(image_logo[Stat_Team].Width / 2, image_logo[Stat_Team].Height / 2), 2, SpriteEffects.None, 0f);
            // A second pass of the same logo in translucent black darkens the first one.
            spriteBatch.Draw(image_logo[Stat_Team], new Vector2(150, 225), null, new Color((byte)0, (byte)0, (byte)0, (byte)150), 0.0f, new Vector2(image_logo[Stat_Team].Width / 2, image_logo[Stat_Team].Height / 2), 2, SpriteEffects.None, 0f);

            //"Preview"
            spriteBatch.Draw(image_preview[Stat_Team], new Vector2(Team[0].Preview_X, 648 - image_preview[Stat_Team].Height), null, Color.White, 0.0f, new Vector2(image_preview[Stat_Team].Width / 2, 0), 2, SpriteEffects.None, 0f);

            //Stat Bars
            int y = HALF_HEIGHT - 185;
            // Rows sit spacing apart starting at y, with each label raise above its bar. The
            // pointer and price use the same y + Stat_Selection * spacing so they line up with the
            // selected row.
            int spacing = 55;
            int raise = 30;

            // Each label is drawn twice, one pixel up and left in black as a shadow. Each bar is a
            // 202 by 22 white frame over a 200 by 20 black well, with a fill up to 196 wide.
            spriteBatch.DrawString(Font_Large, "LIFE", new Vector2(951, y - raise - 1), Color.Black, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(Font_Large, "LIFE", new Vector2(952, y - raise), Text_Color, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.Draw(image_box, new Rectangle(951, y - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(952, y, 200, 20), Color.Black);
            // Fill width and colour share one ratio, the stat over its top value. For example,
            // My_Life at half of Life_Max gives a 98-pixel bar halfway between red and light
            // green.
            spriteBatch.Draw(image_box, new Rectangle(954, y + 2, (int)MathHelper.Lerp(0, 196, (float)Team_Stats.My_Life[Stat_Team] / (float)Team_Stats.Life_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)Team_Stats.My_Life[Stat_Team] / (float)Team_Stats.Life_Max));

            spriteBatch.DrawString(Font_Large, "DAMAGE", new Vector2(951, y - raise + spacing - 1), Color.Black, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(Font_Large, "DAMAGE", new Vector2(952, y - raise + spacing), Text_Color, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.Draw(image_box, new Rectangle(951, y + spacing - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(952, y + spacing, 200, 20), Color.Black);
            spriteBatch.Draw(image_box, new Rectangle(954, y + 2 + spacing, (int)MathHelper.Lerp(0, 196, (float)Team_Stats.My_Damage_Max[Stat_Team] / (float)Team_Stats.Damage_Top), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)Team_Stats.My_Damage_Max[Stat_Team] / (float)Team_Stats.Damage_Top));

            spriteBatch.DrawString(Font_Large, "RECOVERY", new Vector2(951, y - raise + spacing * 2 - 1), Color.Black, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(Font_Large, "RECOVERY", new Vector2(952, y - raise + spacing * 2), Text_Color, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.Draw(image_box, new Rectangle(951, y + spacing * 2 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(952, y + spacing * 2, 200, 20), Color.Black);
            spriteBatch.Draw(image_box, new Rectangle(954, y + 2 + spacing * 2, (int)MathHelper.Lerp(0, 196, (float)Team_Stats.My_Damage_Gain[Stat_Team] / (float)Team_Stats.Recover_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)Team_Stats.My_Damage_Gain[Stat_Team] / (float)Team_Stats.Recover_Max));

            spriteBatch.DrawString(Font_Large, "SPEED", new Vector2(952, y - raise + spacing * 3), Text_Color, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.Draw(image_box, new Rectangle(951, y + spacing * 3 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(952, y + spacing * 3, 200, 20), Color.Black);
            // The speed bar is inverted: the ratio (My_Speed + 2) / Speed_Max runs the Lerp from
            // 196 down to 0. My_Speed at -2 gives the full green bar, and higher values shorten
            // and redden it.
            spriteBatch.Draw(image_box, new Rectangle(954, y + 2 + spacing * 3, (int)MathHelper.Lerp(196, 0, (Team_Stats.My_Speed[Stat_Team] + 2f) / (Team_Stats.Speed_Max)), 16), Color.Lerp(Color.LightGreen, Color.Red, (Team_Stats.My_Speed[Stat_Team] + 2f) / (Team_Stats.Speed_Max)));

            spriteBatch.DrawString(Font_Large, "JERSEY", new Vector2(951, y - raise + spacing * 4 - 1), Color.Black, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(Font_Large, "JERSEY", new Vector2(952, y - raise + spacing * 4), Text_Color, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            spriteBatch.Draw(image_box, new Rectangle(951, y + spacing * 4 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(952, y + spacing * 4, 200, 20), Color.Black);
            // My_Jersey 5 gives ratio 0, an empty red bar, and lower values fill it against
            // Jersey_Min - 1.
            spriteBatch.Draw(image_box, new Rectangle(954, y + 2 + spacing * 4, (int)MathHelper.Lerp(0, 196, (5f - Team_Stats.My_Jersey[Stat_Team]) / (Team_Stats.Jersey_Min - 1)), 16), Color.Lerp(Color.Red, Color.LightGreen, (5f - Team_Stats.My_Jersey[Stat_Team]) / (Team_Stats.Jersey_Min - 1)));


            //Bar
            spriteBatch.Draw(image_team_bar, new Vector2(HALF_WIDTH, 648 - image_gamepad.Height - image_team_bar.Height / 2), null, Color.White, 0.0f, new Vector2(image_team_bar.Width / 2, image_team_bar.Height / 2), 1, SpriteEffects.None, 0f);
            spriteBatch.DrawString(Font, "VICTORY POINTS " + VictoryPoints, new Vector2(128, 72), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // The team name is right-aligned 128 pixels from the right edge by measuring its
            // width.
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Stat_Team], new Vector2(WIDTH - 128 - Font_Large.MeasureString(Team_Stats.Names[Stat_Team]).X, 72), Color.Yellow, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            //Gamepad
            spriteBatch.Draw(image_gamepad_ai, new Vector2(640 - image_team_bar.Width / 2 + 50 + Stat_Team * 98, 648 - image_gamepad_ai.Height), null, Color.White, 0.0f, new Vector2(image_gamepad_ai.Width / 2, image_gamepad_ai.Height / 2), 1, SpriteEffects.None, 0f);
            // The marker steps 98 pixels per team from 50 past the team bar's left edge. It shows
            // a lock in trial mode and the A button otherwise, matching what A does in Stats_Nav.
            if (Guide.IsTrialMode) spriteBatch.Draw(image_lock, new Vector2(640 - image_team_bar.Width / 2 + 50 + Stat_Team * 98, 648 - image_gamepad_ai.Height), null, Color.White, 0.0f, new Vector2(image_lock.Width / 2, image_lock.Height / 2), 1, SpriteEffects.None, 0f);
            else spriteBatch.Draw(image_control_a, new Vector2(640 - image_team_bar.Width / 2 + 50 + Stat_Team * 98, 648 - image_gamepad_ai.Height), null, Color.White, 0.0f, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0f);
            
            //Stat Pointer
            spriteBatch.Draw(image_bar, new Vector2(805, y + Stat_Selection * spacing - 5), null, Color.LightGreen, 0.0f, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1, SpriteEffects.None, 0f);
            // The up arrow is hidden on the first row and the down arrow on the last. They bob by
            // up to one pixel in opposite phase.
            if (Stat_Selection > 0) spriteBatch.Draw(image_menu_pointer, new Vector2(805, y + Stat_Selection * spacing - 5 - 50 + ((float)Math.Sin(Pulse))), null, Color.White, MathHelper.ToRadians(270), new Vector2(image_menu_pointer.Width / 2, image_menu_pointer.Height / 2), 1, SpriteEffects.None, 0f);
            if (Stat_Selection < 4) spriteBatch.Draw(image_menu_pointer, new Vector2(805, y + Stat_Selection * spacing - 5 + 50 + ((float)Math.Sin(-Pulse))), null, Color.White, MathHelper.ToRadians(90), new Vector2(image_menu_pointer.Width / 2, image_menu_pointer.Height / 2), 1, SpriteEffects.None, 0f);
            
            //Price
            if (Price == Team_Stats.Price_Max[Stat_Selection]) spriteBatch.DrawString(Font, "MAX", new Vector2(805 - image_bar.Width / 2 + 10, y + Stat_Selection * spacing - 5), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            else
            {
                // The price is right-aligned inside image_bar with a 10-pixel margin. MAX replaces
                // both texts when Price equals the stat's Price_Max.
                spriteBatch.DrawString(Font, "PRICE", new Vector2(805 - image_bar.Width / 2 + 10, y + Stat_Selection * spacing - 5), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, Price.ToString() + " VP", new Vector2(805 + image_bar.Width / 2 - Font.MeasureString(Price.ToString() + " VP").X - 10, y + Stat_Selection * spacing - 5), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            }

            //Controls
            spriteBatch.Draw(image_control_back, new Vector2(128, 648 - image_control_back.Height/2), null, Color.White, 0.0f, new Vector2(0, image_control_back.Height / 2), 1, SpriteEffects.None, 0f);
            spriteBatch.DrawString(Font, "BACK", new Vector2(128 + image_control_back.Width + 5, 648 - image_control_back.Height/2 + 2), Text_Color, 0f, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Interpolates between the selected stat's Price_Min and Price_Max and truncates to int.
        /// The weight is how far the level has come toward Max; for stats 0 to 2, (stat / Inc) /
        /// (Max / Inc) reduces to stat / Max. For example, with Price_Min 100 and Price_Max 500, a
        /// stat at half Max costs 300. A weight of 1 gives Price_Max, which Stats_Draw shows as
        /// MAX.
        /// </summary>
        private void Find_Price()
        {
            if (Stat_Selection == 0) Price = (int)MathHelper.Lerp(Team_Stats.Price_Min[Stat_Selection], Team_Stats.Price_Max[Stat_Selection], ((float)Team_Stats.My_Life[Stat_Team] / (float)Team_Stats.Inc[Stat_Selection]) / ((float)Team_Stats.Max[Stat_Selection] / (float)Team_Stats.Inc[Stat_Selection]));
            if (Stat_Selection == 1) Price = (int)MathHelper.Lerp(Team_Stats.Price_Min[Stat_Selection], Team_Stats.Price_Max[Stat_Selection], ((float)Team_Stats.My_Damage_Max[Stat_Team] / (float)Team_Stats.Inc[Stat_Selection]) / ((float)Team_Stats.Max[Stat_Selection] / (float)Team_Stats.Inc[Stat_Selection]));
            if (Stat_Selection == 2) Price = (int)MathHelper.Lerp(Team_Stats.Price_Min[Stat_Selection], Team_Stats.Price_Max[Stat_Selection], ((float)Team_Stats.My_Damage_Gain[Stat_Team] / (float)Team_Stats.Inc[Stat_Selection]) / ((float)Team_Stats.Max[Stat_Selection] / (float)Team_Stats.Inc[Stat_Selection]));
            // The speed weight (4 - (My_Speed + 2)) / Max is (2 - My_Speed) / Max, so each
            // purchase lowering My_Speed raises the price.
            if (Stat_Selection == 3) Price = (int)MathHelper.Lerp(Team_Stats.Price_Min[Stat_Selection], Team_Stats.Price_Max[Stat_Selection], (4f - (Team_Stats.My_Speed[Stat_Team] + 2f)) / ((float)Team_Stats.Max[Stat_Selection]));
            // The jersey weight (5 - My_Jersey) / Max uses the same measure as the purchase cap,
            // so a jersey that lands exactly on Max costs Price_Max and shows MAX.
            if (Stat_Selection == 4) Price = (int)MathHelper.Lerp(Team_Stats.Price_Min[Stat_Selection], Team_Stats.Price_Max[Stat_Selection], (2f - (Team_Stats.My_Jersey[Stat_Team] - 3f)) / ((float)Team_Stats.Max[Stat_Selection]));
        }

        #endregion

        #endregion

    }

}
