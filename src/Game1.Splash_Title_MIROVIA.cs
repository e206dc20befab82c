/*
 * Drives the front-end screens: a timed splash with a turning coin, the title screen with its
 * Press Start gate, main menu and fireworks, a sliding cover carousel, and the step that starts a
 * match from the intro. The splash, title and carousel each pair a Nav method, which reads
 * gamepads and updates shared Game1 fields, with a Draw method that renders from those same
 * fields. Press flags such as A_Pressed, Back_Pressed, Start_Pressed and Move_Pressed are set on a
 * press and cleared on release, so a held button acts once. Screens hand over by calling FadeTo
 * with the next state. Title_Nav records Primary_Pad, which the menu, Player_2_Init and the
 * carousel read afterwards.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Hockey_Fights
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Lets either human team start the level. A is edge-detected per team through
        /// Team[i].A_Pressed, which clears on release and is set after Init_Level runs, so a held A
        /// starts it once. Teams with Is_Human false are ignored even when their pad is pressed.
        /// </summary>
        void Match_Intro()
        {
            for (int i = 0; i < 2; i++)
            {
                // Each team is polled on the pad stored in its Gamepad field, not on pad i.
                Control = GamePad.GetState((PlayerIndex)Team[i].Gamepad);

                if (Control.Buttons.A == ButtonState.Released) Team[i].A_Pressed = false;
                if (Control.Buttons.A == ButtonState.Pressed)
                {
                    if (Team[i].A_Pressed == false && Team[i].Is_Human == true)
                    {
                        Init_Level();
                        Team[i].A_Pressed = true;
                        MySoundBank.PlayCue("closeopen");
                    }
                }

            }
        }

        /// <summary>
        /// Counts calls. The coin cue plays on the first call and the fade to the title starts on
        /// the 90th; the equality tests make each fire once while the counter keeps rising.
        /// </summary>
        void Splash_Nav()
        {
            Splash_Counter++;
            if (Splash_Counter == 1) MySoundBank.PlayCue("silverdollar");
            if (Splash_Counter == 90) FadeTo(state.Title);
        }

        /// <summary>
        /// Both sprites are centred on the screen by using half their size as the origin. The coin
        /// turns by Coin degrees, converted to radians, around its own centre, while the logo,
        /// drawn second, stays upright.
        /// </summary>
        void Splash_Draw()
        {           
            spriteBatch.Draw(image_mirovia_coin,
                             new Vector2(HALF_WIDTH, HALF_HEIGHT),
                             null,
                             Color.White,
                             MathHelper.ToRadians(Coin),
                             new Vector2(image_mirovia_coin.Width / 2, image_mirovia_coin.Height / 2),
                             Vector2.One,
                             SpriteEffects.None,
                             0);
            
            spriteBatch.Draw(image_mirovia_logo,
                             new Vector2(HALF_WIDTH, HALF_HEIGHT),
                             null,
                             Color.White,
                             0,
                             new Vector2(image_mirovia_logo.Width / 2, image_mirovia_logo.Height / 2),
                             Vector2.One,
                             SpriteEffects.None,
                             0);
            
        }

        /// <summary>
        /// Two phases share this method. While Press_Start is set, it waits for a Start press on
        /// any pad to pick Primary_Pad; once signed in with data loaded and no save pending, it
        /// runs the menu. The title animation at the end runs on every call in both phases.
        /// </summary>
        void Title_Nav()
        {
            if (Press_Start)
            {
                // Back_Pressed clears only when Back is up on all four pads. Returning from the
                // menu sets it, so a Back still held from there cannot reach the Exit test below.
                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Released &&
                    GamePad.GetState(PlayerIndex.Two).Buttons.Back == ButtonState.Released &&
                    GamePad.GetState(PlayerIndex.Three).Buttons.Back == ButtonState.Released &&
                    GamePad.GetState(PlayerIndex.Four).Buttons.Back == ButtonState.Released)
                    Back_Pressed = false;

                if (Back_Pressed == false)
                {
                    // The first pad in index order with Start down becomes Primary_Pad, and break
                    // keeps later pads from overriding it. A pad holding both Start and Back
                    // starts rather than exits, but a lower pad's Back exits before a higher pad's
                    // Start is seen.
                    for (int i = 0; i < 4; i++)
                    {
                        Control = GamePad.GetState((PlayerIndex)i);
                        if (Control.Buttons.Start == ButtonState.Pressed)
                        {
                            // With Uses_Data, the sign-in, load and storage flags are cleared
                            // after CreateData, so neither the menu input below nor Draw_Main_Menu
                            // runs until Signed_In and DataLoaded are set again. Without
                            // Uses_Data, both are set here and the menu takes input from the next
                            // call.
                            if (Uses_Data)
                            {
                                CreateData();
                                Signed_In = false;
                                DataLoaded = false;
                                StorageDeviceSelected = false;
                            }
                            else
                            {
                                Signed_In = true;
                                DataLoaded = true;
                            }
                            Menu_Selection = 0;
                            Press_Start = false;
                            Primary_Pad = i;
                            MySoundBank.PlayCue("click");

                            break;
                        }
                        if (Control.Buttons.Back == ButtonState.Pressed) Exit();
                    }
                }
            }
            else if (Signed_In == true && DataLoaded == true && SaveGameRequested == 0)
            {
                // Every pad is polled, but movement and most items answer only to Primary_Pad.
                // Other pads can only join as player 2, through item 1 or Start.
                for (int i = 0; i < 4; i++)
                {                                       
                    Control = GamePad.GetState((PlayerIndex)i);

                    // Start_Pressed is recomputed from all four pads on each pass and clears only
                    // when no pad holds Start, so a second player's held Start triggers a single
                    // join.
                    if (GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Released &&
                        GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Released &&
                        GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Released &&
                        GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Released)
                        Start_Pressed = false;

                    // Only the primary pad's releases clear A_Pressed, Move_Pressed and
                    // Back_Pressed, so these shared flags also hold off other pads until the
                    // primary pad lets go.
                    if (i == Primary_Pad)
                    {
                        if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;

                        // Move_Pressed clears only with both D-pad directions up and stick Y
                        // exactly zero, so a held stick or D-pad scrolls one step per push.
                        if (Control.DPad.Down == ButtonState.Released && Control.DPad.Up == ButtonState.Released && Control.ThumbSticks.Left.Y == 0) Move_Pressed = false;

                        if (Control.Buttons.B == ButtonState.Released) Back_Pressed = false;
                    }

                    // These branches form one else-if chain per pad, so on a single pad down beats
                    // up, up beats A, A beats Start, and Start beats Back.
                    if (Control.DPad.Down == ButtonState.Pressed || Control.ThumbSticks.Left.Y < 0)
                    {
                        if (i == Primary_Pad && Move_Pressed == false)
                        {
                            Menu_Selection++;
                            // The full game drops the last item from the cycle. For example, with
                            // seven Menu_Items the full game cycles 0 to 5 and wraps from 6 to 0,
                            // while trial mode also reaches 6, the unlock item handled below.
                            if ((Guide.IsTrialMode && Menu_Selection == Menu_Items.Length) ||
                                (Guide.IsTrialMode == false && Menu_Selection == Menu_Items.Length - 1)) Menu_Selection = 0;

                            MySoundBank.PlayCue("nav");

                            Move_Pressed = true;
                        }
                    } else
                    if (Control.DPad.Up == ButtonState.Pressed || Control.ThumbSticks.Left.Y > 0)
                    {
                        if (i == Primary_Pad && Move_Pressed == false)
                        {
                            Menu_Selection--;
                            // Wrapping upward mirrors the down case: -1 becomes Length - 1 in
                            // trial mode and Length - 2 otherwise, which is 6 or 5 with seven
                            // items.
                            if (Menu_Selection == -1)
                            {
                                if (Guide.IsTrialMode) Menu_Selection = Menu_Items.Length - 1;
                                else Menu_Selection = Menu_Items.Length - 2;
                            }
                            MySoundBank.PlayCue("nav");

                            Move_Pressed = true;
                        }
                    }
                    else if (Control.Buttons.A == ButtonState.Pressed)
                    {
                        // A_Pressed is shared by all pads. It is set below after any pad's press,
                        // even one that changed nothing, and it clears only on the primary pad's
                        // release.
                        if (A_Pressed == false)
                        {
                            if (Menu_Selection == 0)
                            {
                                if (i == Primary_Pad)
                                {
                                    // Single player: team 0 is human on the primary pad and team 1
                                    // is CPU-controlled.
                                    FadeTo(state.Select_Teams);
                                    Team[0].Gamepad = Primary_Pad;
                                    Team[0].Is_Human = true;
                                    Team[1].Is_Human = false;
                                    Team[i].A_Pressed = true;
                                    MySoundBank.PlayCue("click");
                                }
                            }
                            else if (Menu_Selection == 1)
                            {
                                // Multiplayer is joined by pressing A on another pad, and trial
                                // mode shows that pad the locked message. A press on the primary
                                // pad only shows instructions.
                                if (i != Primary_Pad)
                                {
                                    if (Guide.IsTrialMode)
                                        Error_Call((PlayerIndex)i, "LOCKED", "You must Unlock the Full Game to play Multiplayer.", new List<string>() { "Cancel", "Unlock Full Game" }, MessageBoxIcon.Warning);
                                    else Player_2_Init(i);
                                }
                                    
                                else Error_Call((PlayerIndex)Primary_Pad, "MULTIPLAYER", "To play a Multiplayer match, Player 2 must press [Start] on the Gamepad they wish to use.", new List<string>() { "Ok" }, MessageBoxIcon.Warning);
                            }
                            else if (Menu_Selection == 2)
                            {
                                if (i == Primary_Pad)
                                {
                                    FadeTo(state.Stats);
                                    MySoundBank.PlayCue("click");
                                }
                            }
                            else if (Menu_Selection == 3)
                            {
                                if (i == Primary_Pad)
                                {
                                    // Help_Page_1 is set to true each time Help is chosen, before
                                    // the fade starts.
                                    Help_Page_1 = true;
                                    FadeTo(state.Help);
                                    MySoundBank.PlayCue("click");
                                }
                            }
                            else if (Menu_Selection == 4)
                            {
                                if (i == Primary_Pad)
                                {
                                    // Toggles music by setting the Volume_Music category volume to
                                    // 0 or 1, keeping Music_Is_On in step with it.
                                    if (Music_Is_On)
                                    {
                                        Music_Is_On = false;
                                        Volume_Music.SetVolume(0);
                                    }
                                    else
                                    {
                                        Music_Is_On = true;
                                        Volume_Music.SetVolume(1);
                                    }
                                    MySoundBank.PlayCue("click");
                                }
                            }
                            else if (Menu_Selection == 5)
                            {
                                if (i == Primary_Pad)
                                {
                                    FadeTo(state.MIROVIA);
                                    MySoundBank.PlayCue("click");
                                }
                            }
                            else if (Menu_Selection == 6)
                            {
                                if (i == Primary_Pad)
                                {
                                    // The null test comes first and && short-circuits, so with no
                                    // gamer signed in on the primary pad the error message is
                                    // shown rather than the properties being read. The marketplace
                                    // also needs a LIVE sign-in and the purchase privilege, and
                                    // the selection is reset to 0 before the guide opens.
                                    if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsSignedInToLive == true && 
                                        Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Privileges.AllowPurchaseContent == true)
                                    {
                                        Menu_Selection = 0;
                                        Guide.ShowMarketplace((PlayerIndex)Primary_Pad);
                                    }
                                    else Error_Call((PlayerIndex)Primary_Pad, "MESSAGE FOR PLAYER " + (Primary_Pad + 1).ToString(), "A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.", new List<string>() { "Ok" }, MessageBoxIcon.Alert);
                                    MySoundBank.PlayCue("click");
                                }
                            }
                            A_Pressed = true;
                        }
                    }
                    else if (Control.Buttons.Start == ButtonState.Pressed)
                    {
                        // Start on any non-primary pad is a second way to join as player 2, with
                        // the same trial-mode check as menu item 1.
                        if (i != Primary_Pad && Start_Pressed == false)
                        {
                            if (Guide.IsTrialMode)
                                Error_Call((PlayerIndex)i, "LOCKED", "You must Unlock the Full Game to play Multiplayer.", new List<string>() { "Cancel", "Unlock Full Game" }, MessageBoxIcon.Warning);
                            else Player_2_Init(i);
                            Start_Pressed = true;
                        }
                    } else
                        if (i == Primary_Pad && Control.Buttons.Back == ButtonState.Pressed) 
                    {
                        if (Back_Pressed == false)
                        {
                            // Back on the primary pad returns to the Press Start gate.
                            // Back_Pressed stays set while Back is held, which blocks the gate's
                            // Exit test until every Back is up.
                            Press_Start = true;
                            MySoundBank.PlayCue("click");

                            Back_Pressed = true;
                        }
                    }
                }

            }

            // Pulse advances 0.1 per call. Title_Draw feeds it to Math.Sin as radians, giving the
            // prompt's scale wobble.
            Pulse += 0.1f;
            if (Pulse >= 360) Pulse -= 360;

            // Fireworks start only once the title drop-in countdown has reached zero.
            if (Title_Scale == 0 )
            {
                Fireworks--;
                if (Fireworks <= 0)
                {
                    // The next burst waits a random number of calls taken from GetRandomInteger(0,
                    // 60).
                    Fireworks = MyMath.GetRandomInteger(0, 60);
                    Color c = MyMath.Color_Pastel();
                    Color d = MyMath.Color_Pastel();
                    float count = 3;
                    Vector2 v = new Vector2(MyMath.GetRandomInteger(0, WIDTH), MyMath.GetRandomInteger(0, HEIGHT));
                    // j runs from 0 to 3 because of <= count, and ring j has m = 2^(j+2) stars: 4,
                    // 8, 16 and 32, 60 in all. Each ring is spread evenly by gap = 360/m degrees
                    // (90, 45, 22.5, 11.25) and turned by a random offset between 0 and (int)gap -
                    // 1, for example up to 21 for gap 22.5.
                    for (int j = 0; j <= count; j++)
                    {
                        int m = (int)Math.Pow(2, j + 2);
                        float gap = 360f / m;
                        float offset = MyMath.GetRandomInteger(0, (int)gap - 1);
                        for (int k = 0; k < m; k++)
                        {
                            // With t = j/5, which stops at 0.6, the third value is 10, 16, 22 and
                            // 28 across the rings and the fourth is 1, 0.85, 0.7 and 0.55. The
                            // colour blends from c to d by j/3.
                            Star_Create(v,
                                MyMath.GetVector(MathHelper.ToRadians(k * gap + offset)),
                                MathHelper.Lerp(10, 40, j / 5.0f),
                                MathHelper.Lerp(1, 0.25f, j / 5.0f), Color.Lerp(c, d, j / count));
                        }
                    }
                }
            }
            // Stars move on every call, even during the drop-in when none are created.
            Star_Move();
            
            // Title_Scale is decremented before the test, so the slomo cue and a 10-call shake
            // fire on the call where it reaches 1. Fireworks begin on the first call that starts
            // with it at 0.
            if (Title_Scale > 0) Title_Scale--;
            if (Title_Scale == 1)
            {
                MySoundBank.PlayCue("slomo");
                Title_Shake = 10;
            }
            if (Title_Shake > 0) Title_Shake--;
        }

        void Title_Draw()
        {              
            // While shaking, the title is moved by a random GetRandomInteger(-3, 3) on each axis,
            // so it jitters from frame to frame.
            if (Title_Shake > 0) spriteBatch.Draw(image_title, new Vector2(640, 360) + new Vector2(MyMath.GetRandomInteger(-3, 3), MyMath.GetRandomInteger(-3, 3)), null, Color.White, 0, new Vector2(image_title.Width / 2, image_title.Height / 2), 1, SpriteEffects.None, 0);
            else spriteBatch.Draw(image_title, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_title.Width / 2, image_title.Height / 2), 1, SpriteEffects.None, 0);
            Star_Draw();
            // With t = Title_Scale / 30, the logo's alpha rises from 0 at t = 1 to 255 at t = 0
            // and its scale shrinks from 4x to 1x. The origin at its top centre keeps it hanging
            // from y 72.
            spriteBatch.Draw(image_hf_big, new Vector2(640, 72), null, new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Lerp(255, 0, Title_Scale / 30)), 0, new Vector2(image_hf_big.Width / 2, 0), MathHelper.Lerp(1, 4, Title_Scale / 30), SpriteEffects.None, 0);

            if (Press_Start)
            {
                spriteBatch.Draw(image_bar, new Vector2(640, 560), null, new Color(125, 217, 255), 0, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1, SpriteEffects.None, 0);
                // The text is centred by half its measured width and half the height of a digit.
                // Its scale of 0.75 + sin(Pulse)/20 swings between 0.70 and 0.80.
                spriteBatch.DrawString(Font,
                                       "PRESS START",
                                       new Vector2(HALF_WIDTH, 560),
                                       Text_Color,
                                       0,
                                       new Vector2(Font.MeasureString("PRESS START").X / 2, Font.MeasureString("0").Y / 2),
                                       0.75f + ((float)Math.Sin(Pulse) / 20),
                                       SpriteEffects.None,
                                       0);
            }
            else if (Signed_In == true && DataLoaded == true && SaveGameRequested == 0)
                Draw_Main_Menu();

            // The icon's y of 648 minus half its height, with a half-height origin, puts its
            // bottom edge on 648. The label follows Title_Nav: Back exits in the Press Start
            // phase, otherwise it returns to the gate, where a new Start with Uses_Data calls
            // CreateData and clears sign-in.
            spriteBatch.Draw(image_control_back, new Vector2(128, 648 - image_control_back.Height / 2), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1, SpriteEffects.None, 0);
            if (Press_Start) spriteBatch.DrawString(Font, "EXIT", new Vector2(128 + image_control_back.Width + 5, 648 - (image_control_back.Height / 2) + 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
            else spriteBatch.DrawString(Font, "NEW PROFILE", new Vector2(128 + image_control_back.Width + 5, 648 - (image_control_back.Height / 2) + 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Sets up two human teams, team 0 on Primary_Pad and team 1 on pad i, and fades to team
        /// selection. The callers in Title_Nav pass only a pad other than Primary_Pad, so the two
        /// teams get different pads.
        /// </summary>
        void Player_2_Init(int i)
        {
            FadeTo(state.Select_Teams);
            Team[0].Gamepad = Primary_Pad;
            Team[1].Gamepad = i;
            Team[0].Is_Human = true;
            Team[1].Is_Human = true;
            Team[i].A_Pressed = true;
            MySoundBank.PlayCue("click");
        }

        /// <summary>
        /// Starts the carousel on the middle cover and splits 1152 pixels into one slot per cover;
        /// Scale is slot width over WIDTH, the size the zoom later grows from. For example, six
        /// covers start on index 3 with 192-pixel slots.
        /// </summary>
        void MIROVIA_Init()
        {
            MIROVIA.Image = image_covers.Length / 2;
            
            MIROVIA.Width = 1152 / image_covers.Length;

            MIROVIA.Scale = MIROVIA.Width / WIDTH;
        }

        void MIROVIA_Nav()
        {
            // Only Primary_Pad controls this screen.
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);

            if (Control.Buttons.Back == ButtonState.Released)Back_Pressed = false;
            
            if (Control.Buttons.A == ButtonState.Released)MIROVIA.A_Pressed = false;

            if (Control.Buttons.B == ButtonState.Released)MIROVIA.B_Pressed = false;

            // A slide runs while Move_Duration is positive: each call takes |Move_Speed| off it
            // and adds Move_Speed to the drawing offset. Image changes only when the duration
            // lands on exactly zero, so Duration_Max must be a multiple of both Speed_Dpad and
            // Speed_LS; for example, 192 at speed 16 slides for 12 calls.
            if (MIROVIA.Move_Duration > 0)
            {
                MIROVIA.Move_Duration -= Math.Abs(MIROVIA.Move_Speed);
                MIROVIA.Move_Amount += MIROVIA.Move_Speed;


                if (MIROVIA.Move_Duration == 0) 
                {
                    // A negative speed shifts the covers left and brings in the next cover, so
                    // Image goes up with wraparound. A positive speed brings in the previous
                    // cover, so Image goes down.
                    if (MIROVIA.Move_Speed < 0) 
                    {
                        MIROVIA.Image++;
                        if (MIROVIA.Image > image_covers.Length - 1)MIROVIA.Image = 0;
                    }
                    else
                    { 
                        MIROVIA.Image--;
                        if (MIROVIA.Image < 0)MIROVIA.Image = image_covers.Length - 1;                            
                    }

                    MIROVIA.Move_Amount = 0;
                }
            }
            else MIROVIA.Move_Amount = 0;

            #region Buttons
            // Left gives a positive speed, so covers move right and the previous cover arrives;
            // right is the mirror case. Slides start only when no slide or zoom is under way. No
            // press flag guards the D-pad or stick, so holding either chains a new slide as soon
            // as one ends.
            if (Control.DPad.Left == ButtonState.Pressed)
            {
                if (MIROVIA.Zoom_Timer == 0 && MIROVIA.Move_Duration == 0)
                {
                    MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                    MIROVIA.Move_Speed = MIROVIA.Speed_Dpad;
                    MIROVIA.Move_Amount = 0;
                    MySoundBank.PlayCue("nav");
                }
            }
            else if (Control.DPad.Right == ButtonState.Pressed)
            {
                if (MIROVIA.Zoom_Timer == 0 && MIROVIA.Move_Duration == 0)
                {
                    MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                    MIROVIA.Move_Speed = -MIROVIA.Speed_Dpad;
                    MIROVIA.Move_Amount = 0;
                    MySoundBank.PlayCue("nav");
                }
            }
            else if (Control.ThumbSticks.Left.X != 0)
            {
                // The stick uses Speed_LS instead of Speed_Dpad, and any nonzero X starts a slide
                // in its direction.
                if (MIROVIA.Zoom_Timer == 0 && MIROVIA.Move_Duration == 0)
                {
                    if (Control.ThumbSticks.Left.X < 0)
                    {
                        MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                        MIROVIA.Move_Speed = MIROVIA.Speed_LS;
                        MIROVIA.Move_Amount = 0;
                        MySoundBank.PlayCue("nav");
                    }
                    if (Control.ThumbSticks.Left.X > 0)
                    {
                        MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                        MIROVIA.Move_Speed = -MIROVIA.Speed_LS;
                        MIROVIA.Move_Amount = 0;
                        MySoundBank.PlayCue("nav");
                    }
                }
            }
            else if (Control.Buttons.Back == ButtonState.Pressed)
            {
                // Back closes the zoom when zoomed and not sliding. Otherwise it leaves for the
                // title only once the zoom has fully shrunk; during a shrink it does nothing but
                // still plays the click.
                if (Back_Pressed == false)
                {
                    if (MIROVIA.Move_Duration == 0 && MIROVIA.Is_Zoomed == true) MIROVIA.Is_Zoomed = false;
                    else if (MIROVIA.Zoom_Timer == 0) FadeTo(state.Title);
                    MySoundBank.PlayCue("click");

                    Back_Pressed = true;
                }
            }
            else if (Control.Buttons.A == ButtonState.Pressed)
            {
                // A toggles the zoom when no slide runs. Zooming in resets Zoom_Timer to 0, so
                // pressing A during a shrink restarts the grow from the carousel size.
                if (MIROVIA.Move_Duration == 0 && MIROVIA.A_Pressed == false)
                {
                    if (MIROVIA.Is_Zoomed == false)
                    {
                        MIROVIA.Is_Zoomed = true;
                        MIROVIA.Zoom_Timer = 0;
                    }
                    else MIROVIA.Is_Zoomed = false;
                    MySoundBank.PlayCue("click");
                    MIROVIA.A_Pressed = true;
                }
            }
            else if (Control.Buttons.B == ButtonState.Pressed)
            {
                // B repeats Back's behaviour, with its own B_Pressed flag.
                if (MIROVIA.B_Pressed == false)
                {
                    if (MIROVIA.Move_Duration == 0 && MIROVIA.Is_Zoomed == true) MIROVIA.Is_Zoomed = false;
                    else if (MIROVIA.Zoom_Timer == 0) FadeTo(state.Title);
                    MySoundBank.PlayCue("click");
                    MIROVIA.B_Pressed = true;
                }
            }
            #endregion
            // Zoom_Timer steps by one per call toward Zoom_Timer_Max while zoomed and back toward
            // 0 otherwise. The slide, exit and draw code all test it.
            if (MIROVIA.Is_Zoomed)
            {
                if (MIROVIA.Zoom_Timer < MIROVIA.Zoom_Timer_Max) MIROVIA.Zoom_Timer++;
            }
            else if (MIROVIA.Zoom_Timer > 0) MIROVIA.Zoom_Timer--;
        }

        void MIROVIA_Draw()
        {
            spriteBatch.Draw(image_mirovia_back, Vector2.Zero, Color.White);

            // logo with the turning coin, as on the splash
            Splash_Draw();

            #region Covers
            for (int i = 0; i < image_covers.Length; i++)
            {
                // Place is the cover's slot relative to the centred Image, wrapped into about
                // -Length/2 to Length/2 so the row loops. With six covers and Image 0, cover 5
                // gets Place -1, left of centre, while cover 3 stays at +3.
                int Place = i - MIROVIA.Image;
                if (Place > image_covers.Length / 2) Place -= image_covers.Length;
                if (Place < -image_covers.Length / 2) Place += image_covers.Length;

                // The centre cover is skipped while any zoom is under way, because the zoom draw
                // at the end shows it instead.
                if (Place != 0 || MIROVIA.Zoom_Timer == 0)
                    spriteBatch.Draw(image_covers[i],
                                     new Vector2(HALF_WIDTH + Place * MIROVIA.Width + MIROVIA.Move_Amount, 480),
                                     null,
                                     Color.White,
                                     0,
                                     new Vector2(image_covers[i].Width / 2, image_covers[i].Height / 2),
                                     MIROVIA.Scale,
                                     SpriteEffects.None,
                                     0);
            }

            // Arrows sit 64 pixels in from each edge at the row's height; the left one is the same
            // image flipped.
            spriteBatch.Draw(image_mirovia_arrow, new Vector2(64, 480), null, Color.White, 0, new Vector2(image_mirovia_arrow.Width / 2, image_mirovia_arrow.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(image_mirovia_arrow, new Vector2(WIDTH - 64, 480), null, Color.White, 0, new Vector2(image_mirovia_arrow.Width / 2, image_mirovia_arrow.Height / 2), 1, SpriteEffects.None, 0);
            #endregion

            #region Title
            spriteBatch.Draw(image_mirovia_bar, new Vector2(HALF_WIDTH, 570), null, Color.White, 0, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1, SpriteEffects.None, 0);
            // Titles is indexed by the centred cover, so it needs an entry for every cover. The
            // name is centred on the bar the same way as the Press Start text.
            spriteBatch.DrawString(Font, Titles[MIROVIA.Image], new Vector2(HALF_WIDTH, 570), Text_Color, 0, new Vector2(Font.MeasureString(Titles[MIROVIA.Image]).X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            #endregion

            // Placed like the Back hint on the title screen, with its bottom edge on y 648, and
            // centred horizontally.
            spriteBatch.Draw(image_mirovia_controls, new Vector2(HALF_WIDTH, 648 - image_mirovia_controls.Height / 2), null, Color.White, 0, new Vector2(image_mirovia_controls.Width / 2, image_mirovia_controls.Height / 2), 1, SpriteEffects.None, 0);

            // zoom, the middle cover grows to the full screen
            if (MIROVIA.Zoom_Timer > 0)
                spriteBatch.Draw(image_covers[MIROVIA.Image],
                                 new Vector2(HALF_WIDTH, MathHelper.Lerp(480, HALF_HEIGHT, MIROVIA.Zoom_Timer / MIROVIA.Zoom_Timer_Max)),
                                 null,
                                 Color.White,
                                 0,
                                 new Vector2(image_covers[MIROVIA.Image].Width / 2, image_covers[MIROVIA.Image].Height / 2),
                                 MathHelper.Lerp(MIROVIA.Scale, 1, MIROVIA.Zoom_Timer / MIROVIA.Zoom_Timer_Max),
                                 SpriteEffects.None,
                                 0);
        }
    }
}
