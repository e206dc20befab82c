/*
 * Draws one frame of the fight screen through spriteBatch, in back-to-front order: curtains and
 * backdrop, side prompts, team logos and names, stars, the two fighters, blood, the top bars, the
 * cartoon faces and round pips, text, end-of-round prompts, combos, the tutorial message, the
 * intro and the pause banner. Because SpriteBatch draws in call order by default, moving a call
 * changes what covers what. It calls no Begin or End, so the caller must already have begun the
 * batch. It also changes state as it draws: it decrements each team's Shake counter and overwrites
 * the Shake field, so calling it more than once per frame speeds up the shakes. When Victory is
 * set, the right-hand team's colour, logo and names come from Old_Team instead of Team[1].
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Hockey_Fights
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        void Play_Draw()
        {
            // The left curtain is tinted with team 0's colour. The same texture, flipped
            // horizontally at x 640, forms the right half.
            spriteBatch.Draw(image_curtain, new Vector2(0, 0), null, Team_Stats.Colours[Team[0].Number]);
            if (Victory)
                spriteBatch.Draw(image_curtain, new Vector2(640, 0), null, Team_Stats.Colours[Old_Team], 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 0);
            else
                spriteBatch.Draw(image_curtain, new Vector2(640, 0), null, Team_Stats.Colours[Team[1].Number], 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 0);

            // Both backdrops are centred on the 1280x720 screen. The origin is taken from
            // image_back0 for either image, so image_back1 is centred correctly only if it has the
            // same size.
            if (Crowd)
                spriteBatch.Draw(image_back0, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_back0.Width / 2, image_back0.Height / 2), 1, SpriteEffects.None, 0);
            else
                spriteBatch.Draw(image_back1, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_back0.Width / 2, image_back0.Height / 2), 1, SpriteEffects.None, 0);

            // The large title logo is shown at 40% scale, hung from its top-centre, only in the
            // idle state: no queued Text, Intro_Stage 2 and no victory.
            if (Text.Count == 0 && Intro_Stage == 2 && !Victory)
                spriteBatch.Draw(image_hf_big, new Vector2(640, 65), null, Color.White, 0, new Vector2(image_hf_big.Width / 2, 0), 0.4f, SpriteEffects.None, 0);

            // Crowd_Fade is used as the alpha of a full-screen black box. It is drawn after the
            // backdrop but before the HUD and fighters, so it darkens only the scenery. Values are
            // expected in 0–255 because of the byte cast.
            if (Crowd_Fade > 0)
            {
                spriteBatch.Draw(image_box, new Rectangle(0, 0, WIDTH, HEIGHT), new Color((byte)0, (byte)0, (byte)0, (byte)Crowd_Fade));
            }

            // Frames 12 and 13 of the left fighter replace the controls panel with a breakout
            // prompt: an A button and a meter.
            if (Team[0].Frame == 12 || Team[0].Frame == 13)
            {
                // A_Counter drives a press animation. Below 5 the button is drawn at full size.
                // Otherwise it is drawn at 90% with a half-transparent black copy on top, so it
                // looks pushed in.
                if (A_Counter < 5)
                    spriteBatch.Draw(image_a, new Vector2(228, 360), null, Color.White, 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 1, SpriteEffects.None, 0);
                else
                {
                    spriteBatch.Draw(image_a, new Vector2(228, 360), null, Color.White, 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 0.9f, SpriteEffects.None, 0);
                    spriteBatch.Draw(image_a, new Vector2(228, 360), null, new Color(0, 0, 0, 128), 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 0.9f, SpriteEffects.None, 0);
                }

                // The meter is three nested boxes: a white 204x29 border, a black 200x25 inset and
                // a red fill up to 196 px wide.
                spriteBatch.Draw(image_box, new Rectangle(126, 425, 204, 29), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(128, 427, 200, 25), Color.Black);
                // The fill shrinks as Break_Out rises, because Lerp runs from 196 to 0. For
                // example, Break_Out at half of Break_Out_Max gives 98 px, and at the maximum it
                // gives 0. The float casts keep the ratio from being truncated.
                spriteBatch.Draw(image_box, new Rectangle(130, 429, (int)MathHelper.Lerp(196, 0, (float)Team[0].Break_Out / (float)Break_Out_Max), 21), Color.Red);

                // The label is centred on the meter. The vertical origin is half the height of
                // "0", so every string centred this way shares one baseline rule.
                spriteBatch.DrawString(Font_Menu, "BREAKOUT", new Vector2(228, 444), Color.White, 0, new Vector2(Font_Menu.MeasureString("BREAKOUT").X / 2, Font_Menu.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);

            }
            else
                spriteBatch.Draw(image_controls, new Vector2(128, 360), null, Color.White, 0, new Vector2(0, image_controls.Height / 2), 1, SpriteEffects.None, 0);

            // The right side mirrors the left (1052 = 1280 − 228) and is drawn only when player 2
            // is human, so a computer opponent gets neither a prompt nor a controls panel.
            if (Team[1].Is_Human)
            {
                if (Team[1].Frame == 12 || Team[1].Frame == 13)
                {
                    if (A_Counter < 5)
                        spriteBatch.Draw(image_a, new Vector2(1052, 360), null, Color.White, 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 1, SpriteEffects.None, 0);
                    else
                    {
                        spriteBatch.Draw(image_a, new Vector2(1052, 360), null, Color.White, 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 0.9f, SpriteEffects.None, 0);
                        spriteBatch.Draw(image_a, new Vector2(1052, 360), null, new Color(0, 0, 0, 128), 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 0.9f, SpriteEffects.None, 0);
                    }

                    spriteBatch.Draw(image_box, new Rectangle(950, 425, 204, 29), Color.White);
                    spriteBatch.Draw(image_box, new Rectangle(952, 427, 200, 25), Color.Black);
                    spriteBatch.Draw(image_box, new Rectangle(954, 429, (int)MathHelper.Lerp(196, 0, (float)Team[1].Break_Out / (float)Break_Out_Max), 21), Color.Red);

                    spriteBatch.DrawString(Font_Menu, "BREAKOUT", new Vector2(1052, 444), Color.White, 0, new Vector2(Font_Menu.MeasureString("BREAKOUT").X / 2, Font_Menu.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
                }
                else
                    spriteBatch.Draw(image_controls, new Vector2(1152 - image_controls.Width, 360), null, Color.White, 0, new Vector2(0, image_controls.Height / 2), 1, SpriteEffects.None, 0);
            }

            // Logos sit in the top corners. Each team name is written vertically down its screen
            // edge, rotated 270° on the left and 90° on the right. A black copy offset by 2 px is
            // drawn first, so it shows as a drop shadow under the Text_Color copy.
            spriteBatch.Draw(image_logo[Team[0].Number], new Vector2(103, 72), null, Color.White, 0, new Vector2(image_logo[Team[0].Number].Width / 2, image_logo[Team[0].Number].Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number], new Vector2(78, 362), Color.Black, MathHelper.ToRadians(270), new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).Y / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number], new Vector2(80, 360), Text_Color, MathHelper.ToRadians(270), new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).Y / 2), 1, SpriteEffects.None, 0);

            if (Victory)
            {
                spriteBatch.Draw(image_logo[Old_Team], new Vector2(1177, 72), null, Color.White, 0, new Vector2(image_logo[Old_Team].Width / 2, image_logo[Old_Team].Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font_Large, Team_Stats.Names[Old_Team], new Vector2(1198, 362), Color.Black, MathHelper.ToRadians(90), new Vector2(Font_Large.MeasureString(Team_Stats.Names[Old_Team]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Old_Team]).Y / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font_Large, Team_Stats.Names[Old_Team], new Vector2(1200, 360), Text_Color, MathHelper.ToRadians(90), new Vector2(Font_Large.MeasureString(Team_Stats.Names[Old_Team]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Old_Team]).Y / 2), 1, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.Draw(image_logo[Team[1].Number], new Vector2(1177, 72), null, Color.White, 0, new Vector2(image_logo[Team[1].Number].Width / 2, image_logo[Team[1].Number].Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[1].Number], new Vector2(1198, 362), Color.Black, MathHelper.ToRadians(90), new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[1].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[1].Number]).Y / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[1].Number], new Vector2(1200, 360), Text_Color, MathHelper.ToRadians(90), new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[1].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[1].Number]).Y / 2), 1, SpriteEffects.None, 0);
            }


            // Stars are drawn before the fighters, so the fighters cover them.
            Star_Draw();


            // Whichever fighter is drawn second appears in front. Draw_Team0_First therefore
            // decides who overlaps whom, and the else branch walks the teams from 1 down to 0.
            if (Draw_Team0_First)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Shake counts down once per draw call. While it is positive, the sprite is
                    // nudged sideways by a random integer from MyMath.GetRandomInteger(-3, 3).
                    if (Team[i].Shake > 0)
                    {
                        Team[i].Shake--;
                        // The sprite is anchored at its top-centre and placed at 720 − height + Y.
                        // With Y = 0 its bottom edge rests on the bottom of the screen whatever
                        // the frame height, and X is the fighter's horizontal centre.
                        spriteBatch.Draw(image_frame[Team[i].Number, Team[i].Frame], new Vector2(Team[i].X, 720 - image_frame[Team[i].Number, Team[i].Frame].Height + Team[i].Y) + new Vector2(MyMath.GetRandomInteger(-3, 3), 0), null, Color.White, 0, new Vector2(image_frame[Team[i].Number, Team[i].Frame].Width / 2, 0), 1, Team[i].Flip, 0);
                    }
                    else
                        spriteBatch.Draw(image_frame[Team[i].Number, Team[i].Frame], new Vector2(Team[i].X, 720 - image_frame[Team[i].Number, Team[i].Frame].Height + Team[i].Y), null, Color.White, 0, new Vector2(image_frame[Team[i].Number, Team[i].Frame].Width / 2, 0), 1, Team[i].Flip, 0);
                }
            }
            else
            {
                for (int i = 1; i > -1; i--)
                {
                    if (Team[i].Shake > 0)
                    {
                        Team[i].Shake--;
                        spriteBatch.Draw(image_frame[Team[i].Number, Team[i].Frame], new Vector2(Team[i].X, 720 - image_frame[Team[i].Number, Team[i].Frame].Height + Team[i].Y) + new Vector2(MyMath.GetRandomInteger(-3, 3), 0), null, Color.White, 0, new Vector2(image_frame[Team[i].Number, Team[i].Frame].Width / 2, 0), 1, Team[i].Flip, 0);
                    }
                    else
                        spriteBatch.Draw(image_frame[Team[i].Number, Team[i].Frame], new Vector2(Team[i].X, 720 - image_frame[Team[i].Number, Team[i].Frame].Height + Team[i].Y), null, Color.White, 0, new Vector2(image_frame[Team[i].Number, Team[i].Frame].Width / 2, 0), 1, Team[i].Flip, 0);
                }
            }

            // Blood is drawn after both fighters so that it lies on top of them.
            Blood_Draw();


            // These bars use the Damage value on a 0–100 scale. The left bar fills rightward from
            // x 130: Damage 50 gives 148 of the 296 px.
            spriteBatch.Draw(image_box, new Rectangle(126, 70, 304, 29), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(128, 72, 300, 25), Color.Black);
            spriteBatch.Draw(image_box, new Rectangle(130, 74, (int)MathHelper.Lerp(0, 296, Team[0].Damage / 100.0f), 21), Color.Yellow);
            spriteBatch.Draw(image_bolt, new Vector2(135, 92), null, Color.White, 0, new Vector2(image_bolt.Width / 2, image_bolt.Height / 2), 1, SpriteEffects.None, 0);

            spriteBatch.Draw(image_box, new Rectangle(850, 70, 304, 29), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(852, 72, 300, 25), Color.Black);
            // The right bar fills leftward from its right edge at 1150. Both x and width are
            // lerped, so Damage 50 gives x 1002 and width 148, and the right edge stays at 1150.
            spriteBatch.Draw(image_box, new Rectangle((int)MathHelper.Lerp(1150, 854, Team[1].Damage / 100.0f), 74, (int)MathHelper.Lerp(0, 296, Team[1].Damage / 100.0f), 21), Color.Yellow);
            spriteBatch.Draw(image_bolt, new Vector2(1145, 92), null, Color.White, 0, new Vector2(image_bolt.Width / 2, image_bolt.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);



            // The life bars, faces and round pips are hidden while a tutorial message is showing.
            // The one exception is the message about the jersey counter, matched by exact string
            // equality, so changing that text elsewhere would hide this block during it.
            if (!Message.Active || (Message.Active && Message.Text1 == "a jersey counter will show if you're punched several times in a row"))
            {
                spriteBatch.Draw(image_box, new Rectangle(216, 140, 214, 29), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(218, 142, 210, 25), Color.Black);
                // Life bars are 206 px wide at full life. Their colour moves from red at zero life
                // to light green at full life, using the same Life/Life_Max ratio as the width.
                spriteBatch.Draw(image_box, new Rectangle(220, 144, (int)MathHelper.Lerp(0, 206, Team[0].Life / Team[0].Life_Max), 21), Color.Lerp(Color.Red, Color.LightGreen, Team[0].Life / Team[0].Life_Max));


                spriteBatch.Draw(image_box, new Rectangle(850, 140, 214, 29), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(852, 142, 210, 25), Color.Black);
                // The right life bar grows leftward from x 1060, the same way as the right Damage
                // bar.
                spriteBatch.Draw(image_box, new Rectangle((int)MathHelper.Lerp(1060, 854, Team[1].Life / Team[1].Life_Max), 144, (int)MathHelper.Lerp(0, 206, Team[1].Life / Team[1].Life_Max), 21), Color.Lerp(Color.Red, Color.LightGreen, Team[1].Life / Team[1].Life_Max));




                // The left face trembles while team 0 is in frames 4, 5 or 13, unless the game is
                // paused or a message is up. Shake is recomputed before each face, so the two
                // faces move independently.
                if (!Pause && !Message.Active && (Team[0].Frame == 4 || Team[0].Frame == 5 || Team[0].Frame == 13))
                    Shake = new Vector2(MyMath.GetRandomInteger(-3, 3), MyMath.GetRandomInteger(-3, 3));
                else
                    Shake = Vector2.Zero;

                // Each face is built in layers: the back, then the teeth, then the face image over
                // them, then the hair. The teeth must come before image_face for the face to frame
                // them.
                spriteBatch.Draw(image_face_back, new Vector2(128 + image_face.Width / 2, 150) + Shake, null, Color.White, 0, new Vector2(image_face_back.Width / 2, image_face_back.Height / 2), 1, SpriteEffects.None, 0);

                // The teeth shown follow life. The loop bound is Lerp(0, 12, ratio), compared as a
                // float. A ratio of 0.5 gives 6 teeth (indices 0–5), a ratio of 0.55 gives 6.6 and
                // so 7 teeth, and full life uses Teeth[0] through Teeth[11].
                for (int i = 0; i < MathHelper.Lerp(0, 12, Team[0].Life / Team[0].Life_Max); i++)
                    spriteBatch.Draw(image_tooth, Team[0].Teeth[i] + Shake, null, Color.White, 0, new Vector2(image_tooth.Width / 2, image_tooth.Height / 2), 1, SpriteEffects.None, 0);

                spriteBatch.Draw(image_face, new Vector2(128 + image_face.Width / 2, 150) + Shake, null, Color.White, 0, new Vector2(image_face.Width / 2, image_face.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(image_hair, new Vector2(128 + image_face.Width / 2, 120) + Shake, null, Color.White, 0, new Vector2(image_hair.Width / 2, image_hair.Height / 2), 1, SpriteEffects.None, 0);





                if (!Pause && !Message.Active && (Team[1].Frame == 4 || Team[1].Frame == 5 || Team[1].Frame == 13))
                    Shake = new Vector2(MyMath.GetRandomInteger(-3, 3), MyMath.GetRandomInteger(-3, 3));
                else
                    Shake = Vector2.Zero;

                // The right face is placed so its image ends at x 1152. The face and hair are
                // flipped, and the hair sits at y 117 instead of 120 to match the mirrored art.
                spriteBatch.Draw(image_face_back, new Vector2(1152 - image_face.Width / 2, 150) + Shake, null, Color.White, 0, new Vector2(image_face_back.Width / 2, image_face_back.Height / 2), 1, SpriteEffects.None, 0);

                for (int i = 0; i < MathHelper.Lerp(0, 12, Team[1].Life / Team[1].Life_Max); i++)
                    spriteBatch.Draw(image_tooth, Team[1].Teeth[i] + Shake, null, Color.White, 0, new Vector2(image_tooth.Width / 2, image_tooth.Height / 2), 1, SpriteEffects.None, 0);

                spriteBatch.Draw(image_face, new Vector2(1152 - image_face.Width / 2, 150) + Shake, null, Color.White, 0, new Vector2(image_face.Width / 2, image_face.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(image_hair, new Vector2(1152 - image_face.Width / 2, 117) + Shake, null, Color.White, 0, new Vector2(image_hair.Width / 2, image_hair.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);


                // Between two humans each side shows three round pips, and a player wins at 3, as
                // the WINNER check below requires. Against the computer each side shows two.
                if (Team[1].Is_Human)
                {
                    for (int X = 0; X < 3; X++)
                    {
                        if (Team[0].Wins > X)
                            spriteBatch.Draw(image_round_on, new Vector2(230 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_on.Width / 2, image_round_on.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                        else
                            spriteBatch.Draw(image_round_off, new Vector2(230 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_off.Width / 2, image_round_off.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);

                        if (Team[1].Wins > X)
                            spriteBatch.Draw(image_round_on, new Vector2(990 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_on.Width / 2, image_round_on.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                        else
                            spriteBatch.Draw(image_round_off, new Vector2(990 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_off.Width / 2, image_round_off.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                    }
                }
                else
                {
                    for (int X = 0; X < 2; X++)
                    {
                        if (Team[0].Wins > X)
                            spriteBatch.Draw(image_round_on, new Vector2(230 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_on.Width / 2, image_round_on.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                        else
                            spriteBatch.Draw(image_round_off, new Vector2(230 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_off.Width / 2, image_round_off.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);

                        // With only two pips, the right row starts at 1020 instead of 990, so it
                        // still ends at x 1050 like the three-pip row.
                        if (Team[1].Wins > X)
                            spriteBatch.Draw(image_round_on, new Vector2(1020 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_on.Width / 2, image_round_on.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                        else
                            spriteBatch.Draw(image_round_off, new Vector2(1020 + X * 30, 180), null, Color.White, 0, new Vector2(image_round_off.Width / 2, image_round_off.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                    }
                }
            }

            // Team 0's name is right-aligned to end at x 430, the right edge of its Damage bar
            // frame. Team 1's name starts at x 850, the left edge of its bar.
            spriteBatch.DrawString(Font_Menu, Team_Stats.Names[Team[0].Number], new Vector2(430 - Font_Menu.MeasureString(Team_Stats.Names[Team[0].Number]).X, 104), Text_Color, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            // The gold burst sits under team 1's name and is rotated by ROT degrees. It is drawn
            // first so the name stays readable over it.
            if (Use_Star_Stats)
                spriteBatch.Draw(image_bang, new Vector2(865, 118), null, Color.Gold, MathHelper.ToRadians(ROT), new Vector2(image_bang.Width / 2, image_bang.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);

            if (Victory)
                spriteBatch.DrawString(Font_Menu, Team_Stats.Names[Old_Team], new Vector2(850, 104), Text_Color, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            else
                spriteBatch.DrawString(Font_Menu, Team_Stats.Names[Team[1].Number], new Vector2(850, 104), Text_Color, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            Text_Draw();


            // Against the computer, frame 7 of team 0 shows a VictoryPoints counter centred near
            // the bottom of the screen. The A button beside it appears only while the points are
            // still below VP_Target.
            if (Team[0].Frame == 7 && !Team[1].Is_Human)
            {
                spriteBatch.Draw(image_bar, new Vector2(640, 648 - image_bar.Height / 2), null, Color.White, 0, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, "VP " + VictoryPoints, new Vector2(640, 648 - image_bar.Height / 2), Text_Color, 0, new Vector2(Font.MeasureString("VP " + VictoryPoints).X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                if (VictoryPoints < VP_Target)
                    spriteBatch.Draw(image_control_a, new Vector2(640 + image_bar.Width / 2 + image_control_a.Width / 2 + 5, 648 - image_bar.Height / 2), null, Color.White, 0, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0);
            }
            // The end-of-round prompt needs all of the following: either fighter in frame 7,
            // VictoryPoints exactly at VP_Target, no pending save (SaveGameRequested 0), and the
            // intro counter at its maximum.
            if (((Team[0].Frame == 7 || Team[1].Frame == 7) && (VictoryPoints == VP_Target && SaveGameRequested == 0)) && Intro_Counter == Intro_Counter_Max)
            {
                // Against the computer, reaching two wins for team 1 shows TRY AGAIN. Between
                // humans, either side reaching three wins shows WINNER!. Any other case shows only
                // the A button in the centre.
                if (!Team[1].Is_Human && Team[1].Wins == 2)
                {
                    spriteBatch.Draw(image_bar, new Vector2(640, 360), null, Color.Gray, 0, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1, SpriteEffects.None, 0);
                    // The label is pushed 4 px down so it sits visually centred in the grey bar.
                    spriteBatch.DrawString(Font_Menu, "TRY AGAIN", new Vector2(640, 360) + new Vector2(0, 4), Color.White, 0, new Vector2(Font_Menu.MeasureString("TRY AGAIN").X / 2, Font_Menu.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(image_control_a, new Vector2(640 + image_bar.Width / 2 + image_control_a.Width / 2 + 5, 360), null, Color.White, 0, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0);
                }
                else
                {
                    if (Team[1].Is_Human && (Team[0].Wins == 3 || Team[1].Wins == 3))
                    {
                        spriteBatch.Draw(image_bar, new Vector2(640, 360), null, Color.Gray, 0, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1, SpriteEffects.None, 0);
                        spriteBatch.DrawString(Font_Menu, "WINNER!", new Vector2(640, 360) + new Vector2(0, 4), Color.White, 0, new Vector2(Font_Menu.MeasureString("WINNER!").X / 2, Font_Menu.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(image_control_a, new Vector2(640 + image_bar.Width / 2 + image_control_a.Width / 2 + 5, 360), null, Color.White, 0, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    else
                        spriteBatch.Draw(image_a, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_a.Width / 2, image_a.Height / 2), 1, SpriteEffects.None, 0);
                }
            }

            // Combos are drawn over the HUD and prompts but under the tutorial message.
            Combo_Draw();


            // The message panel is two bars stacked at Message.Y and one bar-height below it. Each
            // bar holds one centred line of text, and the back button sits at the right end of the
            // lower bar.
            if (Message.Active)
            {
                spriteBatch.Draw(image_mirovia_bar, new Vector2(640, Message.Y), null, Color.White, 0, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(image_mirovia_bar, new Vector2(640, Message.Y + image_mirovia_bar.Height), null, Color.White, 0, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, Message.Text1, new Vector2(640, Message.Y), Color.White, 0, new Vector2(Font.MeasureString(Message.Text1).X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, Message.Text2, new Vector2(640, Message.Y + image_mirovia_bar.Height), Color.White, 0, new Vector2(Font.MeasureString(Message.Text2).X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(image_control_back, new Vector2(1152 - image_control_a.Width / 2, Message.Y + image_mirovia_bar.Height), null, Color.White, 0, new Vector2(image_control_back.Width / 2, image_control_back.Height / 2), 1, SpriteEffects.None, 0);


                // For the message about low energy, both bolt icons are drawn again after the
                // panel, so they appear on top of it and point out the bars being described.
                if (Message.Text1 == "you do much less damage when your energy is low")
                {
                    spriteBatch.Draw(image_bolt, new Vector2(135, 92), null, Color.White, 0, new Vector2(image_bolt.Width / 2, image_bolt.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(image_bolt, new Vector2(1145, 92), null, Color.White, 0, new Vector2(image_bolt.Width / 2, image_bolt.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
                }
            }

            // The intro is drawn after everything above, so it covers the whole fight screen.
            Draw_Intro();

            // draw pause
            if (Pause && !Guide_Paused)
            {
                // The pause banner comes last so that nothing covers it. It is skipped while
                // Guide_Paused is set. It uses the position-only Draw overload, so it is centred
                // by subtracting half its size instead of using an origin.
                spriteBatch.Draw(image_mirovia_bar, new Vector2(640 - image_mirovia_bar.Width / 2, 360 - image_mirovia_bar.Height / 2), Color.White);
                spriteBatch.DrawString(Font, "PAUSE", new Vector2(640 - Font.MeasureString("PAUSE").X / 2, 360 - Font.MeasureString("0").Y / 2), Color.White);
            }
        }
    }
}
