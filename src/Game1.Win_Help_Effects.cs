/*
 * Runs the win screen, the help screen and several short-lived on-screen effects, each split into
 * a per-frame update method (Nav or Move) and a Draw method that renders through the shared
 * spriteBatch. Win_Init starts the crowd stomp cue, then Win_Nav handles pad input, flips the
 * crowd image on a timer and spawns firework bursts through Star_Create, which Star_Move ages and
 * Star_Draw renders. Floating text, blood and stars live in lists that their Move methods shrink
 * in place as entries expire. The combo bar counts consecutive hits on one team, eases toward a
 * target position and shakes after each hit.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Hockey_Fights
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// win screen stuff
        /// </summary>
        
        void Win_Init()
        {
            // Volume is set before Play so the stomp cue starts at full level.
            Volume_Stomp.SetVolume(1.0f);
            Stomp.Play();

            // Win_Nav compares Crowd_Counter against this, so the crowd image alternates every 30
            // updates.
            Crowd_Counter_Max = 30;
        }
        void Win_Nav()
        {
            // game pad
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);
            // A released button clears its latch so its next press counts as new. A button still
            // held from the previous screen keeps its latch and is ignored until let go.
            if (Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;
            if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;
            if (Control.Buttons.B == ButtonState.Released) B_Pressed = false;

            // controls
            if (Control.Buttons.Back == ButtonState.Pressed ||
                Control.Buttons.A == ButtonState.Pressed ||
                Control.Buttons.B == ButtonState.Pressed)
            {
                // Acts only when no latch is set, so holding any one of the three buttons blocks
                // the others too.
                if (Back_Pressed == false && A_Pressed == false && B_Pressed == false)
                {
                    // While Use_Star_Stats is false a press only shows the message box and the
                    // screen stays put. Once it is true the same press fades to the title.
                    if (!Use_Star_Stats) Error_Call((PlayerIndex)Primary_Pad, 
                                                    "PLAY THE ALL STARS", 
                                                    "Now that you've beaten the ORIGINAL roster, challenge the All STARS by pressing [Y] at the Team Selection screen.", 
                                                    new List<string> { "Ok" }, 
                                                    Microsoft.Xna.Framework.GamerServices.MessageBoxIcon.Warning);
                    else
                    {
                        FadeTo(state.Title);

                        Stomp.Stop(AudioStopOptions.Immediate);
                        // An XACT cue cannot be played again once stopped, so a fresh cue is
                        // fetched for the next Stomp.Play.
                        Stomp = MySoundBank.GetCue("crowd_stomp");
                    }

                    // controls
                    Back_Pressed = true;
                    // Latches are set on both branches so a held button does not retrigger on
                    // every update.
                    A_Pressed = true;
                    B_Pressed = true;
                    MySoundBank.PlayCue("click");
                }
            }

            // With Crowd_Counter_Max at 30, Crowd flips when the counter reaches 30 and resets, so
            // each crowd image shows for 30 updates.
            Crowd_Counter++;
            if (Crowd_Counter >= Crowd_Counter_Max)
            {
                Crowd_Counter = 0;
                Crowd = !Crowd;
            }


            // Fireworks is a countdown to the next burst. The test is <= 0, so a new delay of 0
            // makes the next update, which takes it to -1, spawn again.
            Fireworks--;
            if (Fireworks <= 0)
            {
                Fireworks = MyMath.GetRandomInteger(0, 60);
                Color colour_a = MyMath.Color_Pastel();
                Color colour_b = MyMath.Color_Pastel();

                // Because the loop uses e <= count, there are four rings, e = 0 to 3.
                float count = 3;
                Vector2 position = new Vector2(MyMath.GetRandomInteger(0, WIDTH), MyMath.GetRandomInteger(0, HEIGHT));
                for (int e = 0; e <= count; e++)
                {
                    // Ring sizes are 2^(e+2): 4, 8, 16 and 32 stars.
                    int   total = (int)Math.Pow(2, e + 2);
                    // The angular gap is 90, 45, 22.5 and 11.25 degrees for the four rings.
                    float gap   = 360f / total;
                    // The offset turns the whole ring by less than one gap, for example 0 to 89
                    // degrees on the first ring, so bursts do not all line up.
                    float index = MyMath.GetRandomInteger(0, (int)gap - 1);
                    for (int a = 0; a < total; a++)
                    {
                        // Outer rings are faster, smaller and tinted toward colour_b. Speed is
                        // Lerp(10, 40, e/5), giving 10, 16, 22 and 28. Scale is Lerp(1.0, 0.25,
                        // e/5), giving 1.0, 0.85, 0.7 and 0.55. Colour uses e/count, so ring 0 is
                        // colour_a and ring 3 is colour_b.
                        Star_Create(position, 
                                    MyMath.GetVector(MathHelper.ToRadians(a * gap + index)),
                                    MathHelper.Lerp(10,   40, e / 5f), 
                                    MathHelper.Lerp(1.0f, 0.25f, e / 5f),
                                    Color.Lerp(colour_a, colour_b, e / count));
                    }
                }
            }
            // Runs on every update, not only on spawn, so stars already out keep moving and
            // fading.
            Star_Move();
        }
        /// <summary>
        /// Layers are drawn back to front. Team[0] is treated as the winner for the curtains,
        /// names, frame and title.
        /// </summary>
        void Win_Draw()
        {
            // background
            spriteBatch.Draw(image_curtain, new Vector2(0, 0),   null, Team_Stats.Colours[Team[0].Number], 0, Vector2.Zero, 1.0f, SpriteEffects.None, 0);
            // The second curtain is mirrored at x = 640 to fill the right half. Both halves are
            // tinted with the winner's colour.
            spriteBatch.Draw(image_curtain, new Vector2(640, 0), null, Team_Stats.Colours[Team[0].Number], 0, Vector2.Zero, 1.0f, SpriteEffects.FlipHorizontally, 0);

            // crowd
            if (Crowd) spriteBatch.Draw(image_back0, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_back0.Width / 2, image_back0.Height / 2), 1.0f, SpriteEffects.None, 0);
            else spriteBatch.Draw(image_back1,       new Vector2(640, 360), null, Color.White, 0, new Vector2(image_back0.Width / 2, image_back0.Height / 2), 1.0f, SpriteEffects.None, 0);

            // team name x2
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number],      new Vector2(78, 362),  Color.Black, MathHelper.ToRadians(270), 
                                                                                                                          new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).Y / 2), 
                                                                                                                                                                                                                                                          1.0f, SpriteEffects.None, 0); 
                                                                  
            // Each name is drawn twice, a black copy 2 px left and 2 px down first, so the
            // coloured copy sits on a drop shadow. The origin is the text's centre, so the 270
            // degree turn spins it in place to read up the left edge.
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number],      new Vector2(80, 360),  Text_Color,  MathHelper.ToRadians(270), 
                                                                                                                          new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).Y / 2), 
                                                                                                                                                                                                                                                          1.0f, SpriteEffects.None, 0);

            // The right-edge copies use 90 degrees so the name reads down that edge, again with a
            // black shadow drawn first.
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number],      new Vector2(1198, 362), Color.Black, MathHelper.ToRadians(90), 
                                                                                                                          new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).Y / 2), 
                                                                                                                                                                                                                                                          1.0f, SpriteEffects.None, 0); 
                                                                  
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number],      new Vector2(1200, 360), Text_Color, MathHelper.ToRadians(90), 
                                                                                                                          new Vector2(Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).X / 2, Font_Large.MeasureString(Team_Stats.Names[Team[0].Number]).Y / 2), 
                                                                                                                                                                                                                                                          1.0f, SpriteEffects.None, 0);

            // win!
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number] + " win!", new Vector2(126, 70), Color.Black, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            // The yellow title goes over a black copy drawn 2 px up and left of it, which acts as
            // a shadow.
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number] + " win!", new Vector2(128, 72), Color.Yellow, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);


            // celebrations / stars
            Star_Draw();


            // player frame x 1
            spriteBatch.Draw(image_frame[Team[0].Number, 6], new Vector2(400, (720 - image_frame[Team[0].Number, 6].Height) + 35), null, 
                             Color.White, 0, 
                             new Vector2(image_frame[Team[0].Number, 6].Width / 2, 0), 1.0f, Team[0].Flip, 0);
            // The cup sits 35 px right of the player frame's centre x of 400 and is tilted -20
            // degrees about its own centre.
            spriteBatch.Draw(image_cup, new Vector2(400 + 35, 295), null, Color.White, MathHelper.ToRadians(-20), 
                                 new Vector2(image_cup.Width / 2, image_cup.Height / 2), 
                                 1.0f, SpriteEffects.None, 0);


            // credits
            spriteBatch.Draw(image_box, new Rectangle(HALF_WIDTH, 0, 512, HEIGHT), new Color(0, 0, 0, 192));

            // Credit rows are placed at row * shift + 150, so row 2 is at y 210. The thank-you
            // line uses + 45 and lands at y 135.
            int shift = 30;
            // The origin is half the string's width and half the height of "0". Every line is
            // therefore centred on x 896 and lines share a vertical centre whatever letters they
            // contain.
            spriteBatch.DrawString(Font_Menu, "thank you for playing", new Vector2(896, 3 * shift + 45), Color.Red,  0, new Vector2(Font_Menu.MeasureString("thank you for playing").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

            // game
            spriteBatch.DrawString(Font_Menu, "game design",            new Vector2(896, 2 * shift + 150), Text_Color,      0,  new Vector2(Font_Menu.MeasureString("game design").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font_Menu, "alex morgan",             new Vector2(896, 3 * shift + 150), Color.Gray,      0,  new Vector2(Font_Menu.MeasureString("alex morgan").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font_Menu, "sam porter",              new Vector2(896, 4 * shift + 150), Color.Gray,      0,  new Vector2(Font_Menu.MeasureString("sam porter").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

            // programming
            spriteBatch.DrawString(Font_Menu, "programming",             new Vector2(896, 6 * shift + 150), Text_Color,      0,  new Vector2(Font_Menu.MeasureString("programming").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
            // Sections use rows 2–4, 6–7, 9–10 and 12–13, leaving one empty row between them. The
            // last line falls at 13 * 30 + 150 = 540.
            spriteBatch.DrawString(Font_Menu, "alex morgan",             new Vector2(896, 7 * shift + 150), Color.Gray,      0,  new Vector2(Font_Menu.MeasureString("alex morgan").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

            // testing
            spriteBatch.DrawString(Font_Menu, "testing and q.a.",        new Vector2(896, 9 * shift + 150), Text_Color,      0,  new Vector2(Font_Menu.MeasureString("testing and q.a.").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font_Menu, "sam porter",              new Vector2(896,10 * shift + 150), Color.Gray,      0,  new Vector2(Font_Menu.MeasureString("sam porter").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

            // graphics
            spriteBatch.DrawString(Font_Menu, "graphics",                new Vector2(896,12 * shift + 150), Text_Color,      0,  new Vector2(Font_Menu.MeasureString("graphics").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font_Menu, "chris vale",              new Vector2(896,13 * shift + 150), Color.Gray,      0,  new Vector2(Font_Menu.MeasureString("chris vale").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);


            // controls
            spriteBatch.Draw(image_a,      new Vector2(896, 648 - image_a.Height / 2      * 0.5f),      null, Color.White, 0, new Vector2(image_a.Width / 2,      image_a.Height / 2),      0.5f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Called once per update while the help screen is shown. A flips between the two pages
        /// once per press, and Back or B return to the title.
        /// </summary>
        void Help_Nav()
        {
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);
            // Only the A latch is cleared here.
            if (Control.Buttons.A == ButtonState.Released) A_Pressed = false; 

            // A is tested first, so pressing A together with Back or B just turns the page.
            if (Control.Buttons.A == ButtonState.Pressed)
            {
                if (A_Pressed == false)
                {
                    Help_Page_1 = !Help_Page_1;
                    A_Pressed = true; MySoundBank.PlayCue("click");
                }
            }
            else if (Control.Buttons.Back == ButtonState.Pressed ||
                     Control.Buttons.B == ButtonState.Pressed)
            {
                FadeTo(state.Title);
                MySoundBank.PlayCue("click");
                // Setting these latches means any handler that checks them treats the still-held
                // button as already used.
                Back_Pressed = true;   B_Pressed = true;
            }
        }
        void Help_Draw()
        {
            // background
            if (Help_Page_1) spriteBatch.Draw(image_help1, Vector2.Zero, Color.White);
            else             spriteBatch.Draw(image_help2, Vector2.Zero, Color.White);

            // command bar
            spriteBatch.Draw(image_bar, new Vector2(1152 - image_bar.Width, 648 - image_bar.Height),     new Color(125, 217, 255));

            // The page label is right-aligned 15 px left of the A icon. Its x is 1152 - A icon
            // width - 15 - text width * 0.75, and the 0.75 matches the draw scale so the measured
            // width fits. Its y is the bar's vertical middle plus 2.
            if (Help_Page_1) spriteBatch.DrawString(Font, "Page 1/2", new Vector2(1152 - image_control_a.Width - 15 - Font.MeasureString("Page 1/2").X * 0.75f, 648 - image_bar.Height / 2 + 2), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
            else             spriteBatch.DrawString(Font, "Page 2/2", new Vector2(1152 - image_control_a.Width - 15 - Font.MeasureString("Page 2/2").X * 0.75f, 648 - image_bar.Height / 2 + 2), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);

            // controls
            spriteBatch.Draw(image_control_back, new Vector2(1152 - image_bar.Width + 10,           648 - image_bar.Height / 2), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1.0f, SpriteEffects.None, 0);
            // The Back icon sits 10 px inside the bar's left end and the A icon 10 px inside the
            // right end. Both are vertically centred on the bar, whose bottom-right corner is at
            // (1152, 648).
            spriteBatch.Draw(image_control_a,    new Vector2(1152 - image_control_a.Width     - 10, 648 - image_bar.Height / 2), null, Color.White, 0, new Vector2(0, image_control_a.Height / 2),    1.0f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Each text entry moves through three stages, timed by Counter dropping 1 per update.
        /// Stage 0 lasts its starting Counter. When it reaches 0, stage 1 holds for 30 updates,
        /// then stage 2 lasts 15 updates before the entry is removed.
        /// </summary>
        void Text_Move()
        {
            for (int e = 0; e < Text.Count; e++)
            {
                if (Text[e].Stage == 0)
                {
                    if (Text[e].Counter <= 0)
                    {
                        Text[e].Counter = 30;
                        Text[e].Stage = 1;
                    }
                    else Text[e].Counter -= 1.0f;
                }
                else if (Text[e].Stage == 1)
                {
                    if (Text[e].Counter <= 0)
                    {
                        Text[e].Counter = 15;
                        Text[e].Stage = 2;
                    }
                    else Text[e].Counter -= 1.0f;
                }
                else
                {
                    if (Text[e].Counter <= 0)
                    {
                        // Decrementing e after RemoveAt makes the loop revisit this index, which
                        // now holds the next entry, so none is skipped.
                        Text.RemoveAt(e);
                        e--;
                    }
                    else Text[e].Counter -= 1.0f;
                }
            }
        }
        void Text_Draw()
        {
            for (int e = 0; e < Text.Count; e++)
            {
                // Stage 0 zooms in and fades in as Counter falls toward 0. At Counter 15 alpha is
                // 0 and scale 5; at 7.5 alpha is 127 and scale 2.95; at 0 it is opaque at 0.9.
                // Stage 1 draws at the resting scale, and stage 2 fades out, with alpha going from
                // 255 at Counter 15 to 0 at Counter 0. All stages centre on (640, 140).
                if (Text[e].Stage == 0) spriteBatch.DrawString(Font_Large, Text[e].Word, new Vector2(640, 140), new Color(Text[e].Colour.R, Text[e].Colour.G, Text[e].Colour.B, (byte)MathHelper.Lerp(255, 0, Text[e].Counter / 15f)),
                                        0, new Vector2(Font_Large.MeasureString(Text[e].Word).X / 2, Font_Large.MeasureString("0").Y / 2), MathHelper.Lerp(0.9f, 5, Text[e].Counter / 15f), SpriteEffects.None, 0);
                    else if (Text[e].Stage == 1) spriteBatch.DrawString(Font_Large, Text[e].Word, new Vector2(640, 140), Text[e].Colour, 
                                        0, new Vector2(Font_Large.MeasureString(Text[e].Word).X / 2, Font_Large.MeasureString("0").Y / 2), 0.9f, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(Font_Large, Text[e].Word, new Vector2(640, 140), new Color(Text[e].Colour.R, Text[e].Colour.G, Text[e].Colour.B, (byte)MathHelper.Lerp(0, 255, Text[e].Counter / 15f)), 
                                        0, new Vector2(Font_Large.MeasureString(Text[e].Word).X / 2, Font_Large.MeasureString("0").Y / 2), 0.9f, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Each particle moves by Direction * Speed, then loses 10% of its speed per update. It is
        /// removed once speed drops below 0.1, so one starting at speed 10 is gone after 44
        /// updates.
        /// </summary>
        void Blood_Move()
        {
            for (int e = 0; e < Blood.Count; e++)
            {
                Blood[e].Position += Blood[e].Direction * Blood[e].Speed;
                Blood[e].Speed *= 0.9f;
                if (Blood[e].Speed < 0.1f)
                {
                    Blood.RemoveAt(e);
                    // Stepping e back after removal keeps the next particle from being skipped.
                    e--;
                }
            }
        }
        void Blood_Draw()
        {
            for (int e = 0; e < Blood.Count; e++)
            {
                // Alpha is Speed / Starting_Speed scaled to 255, so a particle fades as it slows.
                // It is rotated to face its direction of travel.
                spriteBatch.Draw(image_blood, Blood[e].Position, 
                                 null, new Color((byte)255, (byte)0, (byte)0, (byte)MathHelper.Lerp(0, 255, Blood[e].Speed / Blood[e].Starting_Speed)), 
                                 MyMath.GetAngle(Blood[e].Direction), new Vector2(image_blood.Width / 2, image_blood.Height / 2), 
                                 1.0f, SpriteEffects.None, 0);
            }
        }

        // star (celebrations)
        void Star_Create(Vector2 postion, Vector2 direction, float speed, float scale, Color colour)
        {
            // The new star is appended and then filled through its last index. It starts fully
            // opaque (Fade 255) with a random spin.
            Star.Add(new StarEffect());
            Star[Star.Count - 1].Position  = postion;
            Star[Star.Count - 1].Direction = direction;
            Star[Star.Count - 1].Speed     = speed;
            Star[Star.Count - 1].Scale     = scale;
            Star[Star.Count - 1].Colour    = colour;
            Star[Star.Count - 1].Fade      = 255;
            Star[Star.Count - 1].Rotation  = MathHelper.ToRadians(MyMath.GetRandomInteger(0, 359));
        }
        /// <summary>
        /// A star moves by Direction * Speed and spins Speed degrees per update. While Speed is
        /// above 0.5 it slows by 10%, which takes 29 updates from speed 10. After that Speed stays
        /// fixed and Fade drops 10 per update, so the star is removed after 26 more updates (255 →
        /// 5 → -5).
        /// </summary>
        void Star_Move()
        {
            for (int e = 0; e < Star.Count; e++)
            {
                Star[e].Position += Star[e].Direction * Star[e].Speed;
                Star[e].Rotation += MathHelper.ToRadians(Star[e].Speed);

                if (Star[e].Speed > 0.5f) Star[e].Speed *= 0.9f;
                else
                {
                    Star[e].Fade -= 10;
                    if (Star[e].Fade <= 0)
                    {
                        Star.RemoveAt(e);
                        // Stepping e back after removal keeps the next star from being skipped.
                        e--;
                    }
                }
            }
        }
        void Star_Draw()
        {
            for (int e = 0; e < Star.Count; e++)
            {
                // A star is drawn only when the random draw is 0, so stars drop out on some frames
                // and flicker. Move removes stars once Fade reaches 0 or below, so any star still
                // listed has Fade between 1 and 255 and the byte cast stays in range.
                if (MyMath.GetRandomInteger(0, 1) == 0) spriteBatch.Draw(image_bang, Star[e].Position, 
                                                                        null, new Color(Star[e].Colour.R, Star[e].Colour.G, Star[e].Colour.B, (byte)Star[e].Fade), 
                                                                        Star[e].Rotation, new Vector2(image_bang.Width / 2, image_bang.Height / 2), 
                                                                        Star[e].Scale, SpriteEffects.None, 0);
            }
        }

        // damage reciept
        void Combo_Move()
        {
            // The bar covers half the remaining distance each update, for example 100 px away
            // becomes 50, then 25, then 12.5.
            Combo.Position += (Combo.Target_Position - Combo.Position) / 2;

            if (Combo.Shake_Counter > 0)
            {
                Combo.Shake_Counter--;
                // For Shake_Counter updates after a hit the bar jitters by -2 to 2 px on each
                // axis. Shake is added only at draw time, so Position is unaffected.
                Combo.Shake = new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2));
            }
            else Combo.Shake = Vector2.Zero;
        }
        void Combo_Draw()
        {
            // The bar is drawn every frame. It is hidden only by being parked below the screen,
            // and text is added only for runs of 2 or more.
            spriteBatch.Draw(image_bar, Combo.Position + Combo.Shake,  null, Color.Gray, 0, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1.0f, SpriteEffects.None, 0);
            // The label subtracts the run length from the team's Jersey value, so Jersey 5 and
            // Count 3 shows "JERSEY 2".
            if (Combo.Count > 1) spriteBatch.DrawString(Font_Menu, "JERSEY " + (Team[Combo.Team].Jersey - Combo.Count), Combo.Position + Combo.Shake + new Vector2(0, 4), Color.White,
                                                        0, new Vector2(Font_Menu.MeasureString("JERSEY " + (Team[Combo.Team].Jersey - Combo.Count)).X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
        }
        void Combo_Clear()
        {
            Combo.Count = 0; 
            // A centre y of 720 plus half the bar height puts its top edge at y 720, just below
            // the visible area. Combo.Team is left unchanged, so the next hit on that team counts
            // up from 0 to 1.
            Combo.Target_Position = new Vector2(640, 720 + image_bar.Height / 2);
        }
        /// <summary>
        /// Records a hit on team. While that team's Frame is 15 or 16, the count and owner are left
        /// as they are, but the target update at the end still runs.
        /// </summary>
        void Combo_Update(int team)
        {
            if (Team[team].Frame != 15 && Team[team].Frame != 16)
            {
                if (Combo.Team == team)
                {
                    Combo.Count++;
                    // Each hit in the run restarts the shake from its maximum.
                    Combo.Shake_Counter = Combo.Shake_Counter_Max;

                    // In trial mode the hint appears once, at the third consecutive hit.
                    // Showed_Jersey then stops it from repeating.
                    if (Guide.IsTrialMode && Combo.Count == 3 && !Showed_Jersey)
                    {
                        Showed_Jersey = true;
                        Message = new message("a jersey counter will show if you're punched several times in a row", "you're 1 punch away from a jersey when the counter reaches 1", 500 + image_bar.Height / 2 + image_mirovia_bar.Height / 2);
                        MySoundBank.PlayCue("click");
                    }
                }
                else
                {
                    // A hit on the other team starts a new run at 1, which is not shown, so the
                    // bar is sent back below the screen.
                    Combo.Target_Position = new Vector2(640, 720 + image_bar.Height / 2);
                    Combo.Team = team;
                    Combo.Count = 1;
                }
            }

            // From the second hit on, the bar's target is set 100 px toward the middle of the hit
            // team's X (left of team 0's X, right of the other team's X) at y 500. Combo_Move
            // eases it there. The target is set only on a hit, so the bar does not track a team
            // that moves afterwards.
            if (Combo.Count > 1)
            {
                if (team == 0) Combo.Target_Position = new Vector2(Team[team].X - 100, 500);
                else           Combo.Target_Position = new Vector2(Team[team].X + 100, 500);
            }
        }
    }
}
