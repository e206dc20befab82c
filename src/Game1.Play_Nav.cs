/*
 * Runs the fight screen's game logic for one call. Until Intro_Counter reaches Intro_Counter_Max
 * only the shared effects at the bottom run, and they count the intro up. After that, each of the
 * two teams plays its intro stages, then is driven either by its gamepad or by the OpponentAi
 * fields. Every animation frame number works as a fighter state: Delay and Frame_Stats.To move it
 * on, Show_Frame switches it, and fixed frame numbers decide which attacks land, which are blocked
 * and which end a round. The method then advances crowd, music, particles, draw order and the
 * round countdown, all through fields shared with the rest of Game1.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Collections.Generic;

namespace Hockey_Fights
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        void Play_Nav()
        {
            // Input, AI and hit resolution are gated on the intro countdown being complete. The
            // countdown also runs back down after Match_Over, so fighters are frozen between
            // rounds.
            if (Intro_Counter == Intro_Counter_Max)
            {
                // Team 0 is processed before team 1 in the same call, so any Show_Frame or Damage
                // change team 0 makes to team 1 is already visible when team 1's turn runs.
                for (int i = 0; i < 2; i++)
                {
                    if (Intro_Stage == 0)
                    {
                        // Eases X toward Target_X by one twentieth of the remaining gap per call.
                        // For example, a 200 pixel gap closes by 10, then 9.5, and so on, and
                        // falls below 1 pixel after roughly 100 calls.
                        Team[i].X += (Team[i].Target_X - Team[i].X) / 20;
                        // The first team to come within a pixel ends stage 0 for both, so the
                        // other team's slide stops wherever it is at that moment.
                        if (Math.Abs(Team[i].Target_X - Team[i].X) < 1)
                        {
                            Intro_Stage = 1;
                            Show_Frame(0, 9);
                            Show_Frame(1, 9);
                            Text.Add(new ScreenText("FIGHT!", Color.Red));
                            MySoundBank.PlayCue("gloves");
                            MySoundBank.PlayCue("fight");
                        }
                    }
                    else if (Intro_Stage == 1)
                    {
                        // Stage 2, free play, starts when either team's frame chain, advanced
                        // further down through Frame_Stats.To, reaches frame 17.
                        if (Team[i].Frame == 17)
                        {
                            Intro_Stage = 2;
                        }
                    }
                    else
                    {
                        if (Team[i].Is_Human == true)
                        {
                            // While a message is showing, a human's gamepad is read only for Back,
                            // which dismisses it in the else branch below.
                            if (Message.Active == false)
                            {
                                // Control is a single shared field that is overwritten for each
                                // human team, so it is only valid for team i within this
                                // iteration.
                                Control = GamePad.GetState((PlayerIndex)Team[i].Gamepad);
                                // The disconnect notice is raised only when a gamer is signed in
                                // on that pad index, so an unused pad that reads as disconnected
                                // stays silent.
                                if (Control.IsConnected == false && Gamer.SignedInGamers[(PlayerIndex)Team[i].Gamepad] != null)
                                {
                                    Error_Call((PlayerIndex)Team[i].Gamepad, "CONTROLLER " + (Team[i].Gamepad + 1).ToString() + " DISCONNECTED", "Your Xbox 360 Controller has become disconnected!", new List<string> { "Ok" }, MessageBoxIcon.Alert);
                                }
                                // Start_Pressed latches the button, so holding Start toggles pause
                                // once and a second toggle needs a release first.
                                if (Control.Buttons.Start == ButtonState.Released) Team[i].Start_Pressed = false;
                                if (Control.Buttons.Start == ButtonState.Pressed && Team[i].Start_Pressed == false)
                                {
                                    if (Pause == false)
                                    {
                                        Pause_Game();
                                        MySoundBank.PlayCue("click");
                                    }
                                    else
                                    {
                                        UnPause_Game();
                                        MySoundBank.PlayCue("click");
                                    }
                                    Team[i].Start_Pressed = true;
                                }
                                if (Pause == false)
                                {
                                    // The A latch is cleared before the frame 7 check, so a
                                    // release is seen even while A is being used to advance rounds
                                    // instead of punching.
                                    if (Control.Buttons.A == ButtonState.Released) Team[i].A_Pressed = false;
                                    // When either fighter is on frame 7, A means "continue" rather
                                    // than attack, and X, Y and B are not read at all.
                                    if (Team[0].Frame == 7 || Team[1].Frame == 7)
                                    {
                                        // The trial gate runs every call while frame 7 is showing.
                                        // With Opponent at 3 it leaves to the title. With
                                        // Displayed_Offer set by the notice further down, it loads
                                        // the next opponent once, the same way the non-trial path
                                        // does, and then clears the flag so this happens only
                                        // once.
                                        if (Guide.IsTrialMode == true)
                                        {
                                            if (OpponentAi.Opponent == 3) Exit_To_Title();
                                            else if (Displayed_Offer == true)
                                            {
                                                Displayed_Offer = false;
                                                Match_Over = true;
                                                Team[1].Number = OpponentAi.Opponents[OpponentAi.Opponent];
                                                Init_Team_Stats();
                                                MySoundBank.PlayCue("closeopen");
                                            }
                                        }
                                        // A pending save (SaveGameRequested non-zero) blocks
                                        // advancing, so the countdown cannot be skipped over.
                                        if (Control.Buttons.A == ButtonState.Pressed && Team[i].A_Pressed == false && SaveGameRequested == 0)
                                        {
                                            // Against the AI, the first A press on team 0's frame
                                            // 7 only jumps the victory point tally to VP_Target. A
                                            // second press is needed to actually advance. After
                                            // two wins in the full game, the jump also requests
                                            // the save, because the per-call tally that would
                                            // otherwise request it is skipped.
                                            if (Team[1].Is_Human == false && Team[0].Frame == 7 && VictoryPoints < VP_Target)
                                            {
                                                VictoryPoints = VP_Target;
                                                if (Team[0].Wins == 2 && Guide.IsTrialMode == false) SaveGameRequested = 30;
                                                MySoundBank.PlayCue("click");
                                            }
                                            else
                                            {
                                                Crowd_Stop_All();
                                                // Round is incremented on every advance, including
                                                // the one that ends a match; it is reset to 0 below
                                                // only for AI matches.
                                                Round++;
                                                // Match length depends on the opponent: against the
                                                // AI a match ends at 2 wins for either side, against
                                                // a second human it ends at 3 wins.
                                                if ((Team[1].Is_Human == false && (Team[0].Wins == 2 || Team[1].Wins == 2)) || (Team[1].Is_Human == true && (Team[0].Wins == 3 || Team[1].Wins == 3)))
                                                {
                                                    // Two humans finishing a match swaps the game music
                                                    // back to a fresh "track1" cue, keeps the title
                                                    // music playing, sets Rematch and fades to team
                                                    // selection.
                                                    if (Team[1].Is_Human == true)
                                                    {
                                                        Music_Game.Stop(AudioStopOptions.Immediate);
                                                        Music_Game = MySoundBank.GetCue("track1");
                                                        if (Music_Title.IsPlaying == false) Music_Title.Play();
                                                        Rematch = true;
                                                        FadeTo(state.Select_Teams);
                                                        MySoundBank.PlayCue("click");
                                                    }
                                                    else
                                                    {
                                                        // The opponent index only advances when team 0 took
                                                        // the match; a loss keeps the same opponent, but
                                                        // rounds and wins reset either way.
                                                        if (Team[0].Wins == 2) OpponentAi.Opponent++;
                                                        Round = 0;
                                                        Team[0].Wins = 0;
                                                        Team[1].Wins = 0;
                                                        // Trial mode is checked after the increment above,
                                                        // so beating the opponent at index 2 makes Opponent
                                                        // 3. That shows the notice with only Cancel and
                                                        // unlock choices; earlier wins show the "Keep
                                                        // Playing" offer and set Displayed_Offer.
                                                        if (Guide.IsTrialMode == true && Team[0].Frame == 7)
                                                        {
                                                            if (OpponentAi.Opponent == 3)
                                                            {
                                                                Error_Call((PlayerIndex)Team[i].Gamepad, "LOCKED", "The Trial Mode is limited to 3 matches.  Unlock the Full Game to Continue.", new List<string> { "Cancel", "Unlock Full Game" }, MessageBoxIcon.Warning);
                                                            }
                                                            else
                                                            {
                                                                Displayed_Offer = true;
                                                                Error_Call((PlayerIndex)Team[i].Gamepad, "LOCKED", "The Trial Mode is limited to 3 matches.", new List<string> { "Keep Playing", "Unlock Full Game" }, MessageBoxIcon.Warning);
                                                            }
                                                        }
                                                        else if (OpponentAi.Opponent == OpponentAi.Opponents.Length)
                                                        {
                                                            if (Beat_Game == false)
                                                            {
                                                                Beat_Game = true;
                                                                SaveGameRequested = 30;
                                                            }
                                                            Music_Game.Stop(AudioStopOptions.Immediate);
                                                            Music_Game = MySoundBank.GetCue("track1");
                                                            FadeTo(state.Win);
                                                            MySoundBank.PlayCue("click");
                                                        }
                                                        else
                                                        {
                                                            // Loads the opponent for the next match. Setting
                                                            // Match_Over makes the countdown at the bottom run
                                                            // down and then call Match_Intro.
                                                            Match_Over = true;
                                                            Team[1].Number = OpponentAi.Opponents[OpponentAi.Opponent];
                                                            Init_Team_Stats();
                                                            MySoundBank.PlayCue("closeopen");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A round that does not end the match uses the same
                                                    // Match_Over countdown, but keeps the current
                                                    // opponent and win counts.
                                                    Match_Over = true;
                                                    MySoundBank.PlayCue("closeopen");
                                                }
                                            }
                                            // The latch is set whether or not anything advanced,
                                            // so one held press does only one step.
                                            Team[i].A_Pressed = true;
                                        }
                                    }
                                    else
                                    {
                                        if (Control.Buttons.B == ButtonState.Released) Team[i].B_Pressed = false;
                                        if (Control.Buttons.X == ButtonState.Released) Team[i].X_Pressed = false;
                                        if (Control.Buttons.Y == ButtonState.Released) Team[i].Y_Pressed = false;
                                        // Only one face button acts per call, in the order X, A,
                                        // Y, B, because the branches are chained with else-if.
                                        if (Control.Buttons.X == ButtonState.Pressed)
                                        {
                                            if (Team[i].X_Pressed == false)
                                            {
                                                // From the ready frames 17 and 18, X starts one of
                                                // two punch frames, 28 or 19, chosen by a random
                                                // draw. The attack spends Damage_Drop from Damage,
                                                // and Damage is clamped at 0.
                                                if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    if (MyMath.GetRandomInteger(0, 1) == 0) Show_Frame(i, 28); else Show_Frame(i, 19);
                                                    Team[i].X_Pressed = true;
                                                }
                                                else if (Team[i].Frame == 14 && Team[i].Delay == 0)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    Show_Frame(i, 15);
                                                    Team[i].X_Pressed = true;
                                                }
                                            }
                                        }
                                        else if (Control.Buttons.A == ButtonState.Pressed)
                                        {
                                            if (Team[i].A_Pressed == false)
                                            {
                                                // A mirrors X, with its own punch pair: frames 25 or
                                                // 22 from ready, and frame 16 from frame 14.
                                                if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    if (MyMath.GetRandomInteger(0, 1) == 0) Show_Frame(i, 25); else Show_Frame(i, 22);
                                                    Team[i].A_Pressed = true;
                                                }
                                                else if (Team[i].Frame == 14 && Team[i].Delay == 0)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    Show_Frame(i, 16);
                                                    Team[i].A_Pressed = true;
                                                }
                                                else if (Team[i].Frame == 12 || Team[i].Frame == 13)
                                                {
                                                    Team[i].Break_Out--;
                                                    if (Team[i].Break_Out == 0)
                                                    {
                                                        Show_Frame(0, 17);
                                                        Show_Frame(1, 17);
                                                        Chant.Stop(AudioStopOptions.Immediate);
                                                        Chant = MySoundBank.GetCue("crowd_chant");
                                                    }
                                                    Team[i].A_Pressed = true;
                                                }
                                            }
                                        }
                                        else if (Control.Buttons.Y == ButtonState.Pressed)
                                        {
                                            // Y works in two steps. A fresh press in frame 17 or
                                            // 18 only picks block frame 34 or 31 into Block. While
                                            // Y stays held, each later call shows that block
                                            // frame. For example, press on frame 17 and Block
                                            // becomes 31; next call the fighter shows 31; and 31
                                            // is itself allowed here, so the block holds until Y
                                            // is released.
                                            if (Team[i].Frame == 17 || Team[i].Frame == 18 || Team[i].Frame == 31 || Team[i].Frame == 34)
                                            {
                                                if (Team[i].Y_Pressed == false)
                                                {
                                                    if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                    {
                                                        if (MyMath.GetRandomInteger(0, 1) == 0) Team[i].Block = 34; else Team[i].Block = 31;
                                                        Team[i].Y_Pressed = true;
                                                    }
                                                }
                                                else Show_Frame(i, Team[i].Block);
                                            }
                                        }
                                        else if (Control.Buttons.B == ButtonState.Pressed)
                                        {
                                            // B works the same way as Y, but with block frames 33
                                            // and 32, which stop the other punch pair.
                                            if (Team[i].Frame == 17 || Team[i].Frame == 18 || Team[i].Frame == 32 || Team[i].Frame == 33)
                                            {
                                                if (Team[i].B_Pressed == false)
                                                {
                                                    if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                    {
                                                        if (MyMath.GetRandomInteger(0, 1) == 0) Team[i].Block = 33; else Team[i].Block = 32;
                                                        Team[i].B_Pressed = true;
                                                    }
                                                }
                                                else Show_Frame(i, Team[i].Block);
                                            }
                                        }
                                    }
                                }
                                // Back_Pressed here is a single field shared by both human pads.
                                // The quit prompt is only offered once the victory tally has
                                // finished and no save is pending.
                                if (Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;
                                if (Control.Buttons.Back == ButtonState.Pressed && Back_Pressed == false && VictoryPoints == VP_Target && SaveGameRequested == 0)
                                {
                                    Error_Call((PlayerIndex)Team[i].Gamepad, "WARNING", "QUIT GAME?", new List<string> { "Keep Playing", "Return To Title Screen" }, MessageBoxIcon.Warning);
                                    MySoundBank.PlayCue("click");
                                    Back_Pressed = true;
                                }
                            }
                            else
                            {
                                // Pressing Back while a message is shown closes it. It also sets
                                // the shared Back_Pressed, so the same press cannot open the quit
                                // prompt on the next call.
                                Control = GamePad.GetState((PlayerIndex)Team[i].Gamepad);
                                if (Control.Buttons.Back == ButtonState.Released) Team[i].Back_Pressed = false;
                                if (Control.Buttons.Back == ButtonState.Pressed)
                                {
                                    if (Team[i].Back_Pressed == false)
                                    {
                                        Message.Active = false;
                                        Team[i].Back_Pressed = true;
                                        Back_Pressed = true;
                                        MySoundBank.PlayCue("click");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The AI only acts while the game is not paused and no message is
                            // shown.
                            if (Pause == false && Message.Active == false)
                            {
                                // OpponentAi.Block counts down the calls the AI keeps re-showing
                                // its chosen block frame. It is set to 10 when a block starts and
                                // to 0 when a punch lands.
                                if (OpponentAi.Block > 0)
                                {
                                    OpponentAi.Block--;
                                    Show_Frame(i, Team[i].Block);
                                }
                                else
                                {
                                    // The AI only decides from ready, frame 14, or frames 12 and
                                    // 13; in any other frame it waits for its animation to finish.
                                    if (Team[i].Frame == 17 || Team[i].Frame == 18 || Team[i].Frame == 14 || Team[i].Frame == 12 || Team[i].Frame == 13)
                                    {
                                        // Any of the other fighter's punch frames (19, 20, 22, 23,
                                        // 25, 26, 28, 29) cancels the AI's waiting time, so it can
                                        // react on this call.
                                        if (Team[Team[i].Other_Team].Frame == 19 || Team[Team[i].Other_Team].Frame == 20 || Team[Team[i].Other_Team].Frame == 22 || Team[Team[i].Other_Team].Frame == 23 || Team[Team[i].Other_Team].Frame == 28 || Team[Team[i].Other_Team].Frame == 29 || Team[Team[i].Other_Team].Frame == 25 || Team[Team[i].Other_Team].Frame == 26) OpponentAi.Rest = 0;
                                        if (Team[i].Frame == 12 || Team[i].Frame == 13) OpponentAi.Rest = 0;
                                        if (OpponentAi.Rest > 0) OpponentAi.Rest--;
                                        else
                                        {
                                            // Each decision also sets the next wait. If a draw
                                            // from 1 to 100 is at or below Team_Stats.Rest for the
                                            // current opponent, the wait is 0. Otherwise it is a
                                            // random draw from 0 to 30 in frame 14, or from 30 to
                                            // 90 elsewhere. A higher Rest value therefore makes
                                            // the opponent act more often.
                                            if (MyMath.GetRandomInteger(1, 100) <= Team_Stats.Rest[OpponentAi.Opponent]) OpponentAi.Rest_Max = 0;
                                            else
                                            {
                                                if (Team[i].Frame == 14) OpponentAi.Rest_Max = MyMath.GetRandomInteger(0, 30);
                                                else OpponentAi.Rest_Max = MyMath.GetRandomInteger(30, 90);
                                            }
                                            OpponentAi.Rest = OpponentAi.Rest_Max;
                                            // RND picks the action. 0 is the X-style punch, 1 is
                                            // the A-style punch or a break-out step, 2 is a block
                                            // against punches 19, 20, 28 and 29, 3 is a block
                                            // against 22, 23, 25 and 26, and 4 does nothing.
                                            // Frames 12 and 13 always pick 1.
                                            if (Team[i].Frame == 12 || Team[i].Frame == 13) RND = 1;
                                            else if (Team[i].Frame == 14) RND = MyMath.GetRandomInteger(0, 1);
                                            else
                                            {
                                                if (Team[Team[i].Other_Team].Frame == 19 || Team[Team[i].Other_Team].Frame == 20 || Team[Team[i].Other_Team].Frame == 22 || Team[Team[i].Other_Team].Frame == 23 || Team[Team[i].Other_Team].Frame == 28 || Team[Team[i].Other_Team].Frame == 29 || Team[Team[i].Other_Team].Frame == 25 || Team[Team[i].Other_Team].Frame == 26)
                                                {
                                                    // Against an incoming punch, a draw at or below
                                                    // Team_Stats.Block picks the block matching that
                                                    // punch, using the same pairs the hit checks below
                                                    // use. A failed draw gives 4, so the AI simply takes
                                                    // the hit.
                                                    if (MyMath.GetRandomInteger(1, 100) <= Team_Stats.Block[OpponentAi.Opponent])
                                                    {
                                                        if (Team[Team[i].Other_Team].Frame == 19 || Team[Team[i].Other_Team].Frame == 20 || Team[Team[i].Other_Team].Frame == 28 || Team[Team[i].Other_Team].Frame == 29) RND = 2; else RND = 3;
                                                    }
                                                    else RND = 4;
                                                }
                                                else RND = MyMath.GetRandomInteger(0, 1);
                                            }
                                            if (RND == 0)
                                            {
                                                if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    if (MyMath.GetRandomInteger(0, 1) == 0) Show_Frame(i, 28); else Show_Frame(i, 19);
                                                }
                                                else if (Team[i].Frame == 14 && Team[i].Delay == 0)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    Show_Frame(i, 15);
                                                }
                                            }
                                            else if (RND == 1)
                                            {
                                                if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    if (MyMath.GetRandomInteger(0, 1) == 0) Show_Frame(i, 25); else Show_Frame(i, 22);
                                                }
                                                else if (Team[i].Frame == 14 && Team[i].Delay == 0)
                                                {
                                                    Team[i].Damage -= Team_Stats.Damage_Drop;
                                                    if (Team[i].Damage < 0) Team[i].Damage = 0;
                                                    Show_Frame(i, 16);
                                                }
                                                else if (Team[i].Frame == 12 || Team[i].Frame == 13)
                                                {
                                                    if (OpponentAi.Jersey > 0) OpponentAi.Jersey--;
                                                    else
                                                    {
                                                        // OpponentAi.Jersey spaces the AI's break-out steps:
                                                        // each step waits a random 60 to 180 calls divided
                                                        // by Break_Out_Max. For example, with a draw of 0.5
                                                        // and Break_Out_Max of 6, the wait is 120 / 6 = 20
                                                        // calls between steps.
                                                        OpponentAi.Jersey_Max = (int)(MathHelper.Lerp(60, 180, (float)MyMath.GetRandomDouble()) / Break_Out_Max);
                                                        OpponentAi.Jersey = OpponentAi.Jersey_Max;
                                                        Team[i].Break_Out--;
                                                        if (Team[i].Break_Out == 0)
                                                        {
                                                            Show_Frame(0, 17);
                                                            Show_Frame(1, 17);
                                                            Chant.Stop(AudioStopOptions.Immediate);
                                                            Chant = MySoundBank.GetCue("crowd_chant");
                                                        }
                                                    }
                                                }
                                            }
                                            else if (RND == 2)
                                            {
                                                if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                {
                                                    if (MyMath.GetRandomInteger(0, 1) == 0) Team[i].Block = 34; else Team[i].Block = 31;
                                                    // Unlike a human, the AI holds its block for a fixed
                                                    // 10 calls, counted down at the top of the AI
                                                    // branch.
                                                    OpponentAi.Block_Max = 10;
                                                    OpponentAi.Block = OpponentAi.Block_Max;
                                                }
                                            }
                                            else if (RND == 3)
                                            {
                                                if (Team[i].Frame == 17 || Team[i].Frame == 18)
                                                {
                                                    if (MyMath.GetRandomInteger(0, 1) == 0) Team[i].Block = 33; else Team[i].Block = 32;
                                                    OpponentAi.Block_Max = 10;
                                                    OpponentAi.Block = OpponentAi.Block_Max;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Animation and hit resolution run for humans and AI alike, including intro
                    // stages 0 and 1, but stop entirely while paused or while a message is shown.
                    if (Pause == false && Message.Active == false)
                    {
                        // Delay holds the current frame for that many calls. Once it is 0,
                        // Detected_Punch is cleared and the frame moves to its Frame_Stats.To
                        // successor. Detected_Punch keeps each attack frame from being resolved
                        // more than once while it is held.
                        if (Team[i].Delay > 0) Team[i].Delay--;
                        else
                        {
                            Team[i].Detected_Punch = false;
                            if (Team[i].Frame != Frame_Stats.To[Team[i].Frame]) Show_Frame(i, Frame_Stats.To[Team[i].Frame]);
                        }
                        // Frames 15 and 16, reached only from frame 14, always connect: the other
                        // fighter goes to frame 13 and shakes, and Hit runs. There is no block
                        // check on this path.
                        if (Team[i].Detected_Punch == false && (Team[i].Frame == 15 || Team[i].Frame == 16))
                        {
                            Team[i].Detected_Punch = true;
                            Show_Frame(Team[i].Other_Team, 13);
                            Team[Team[i].Other_Team].Shake = 15;
                            Hit(i);
                        }
                        // Punch frames 29 and 20 land unless the defender is showing block 34 or
                        // 31. The defender goes to frame 5, the defender's streak resets, and an
                        // AI block in progress is dropped. If the attacker's streak then equals
                        // its Jersey value, Jersey_Init replaces the usual blood and Hit.
                        if (Team[i].Detected_Punch == false && (Team[i].Frame == 29 || Team[i].Frame == 20) && Team[Team[i].Other_Team].Frame != 34 && Team[Team[i].Other_Team].Frame != 31)
                        {
                            Team[i].Detected_Punch = true;
                            Show_Frame(Team[i].Other_Team, 5);
                            Team[Team[i].Other_Team].Hits_InARow = 0;
                            if (Team[Team[i].Other_Team].Is_Human == false) OpponentAi.Block = 0;
                            Team[i].Hits_InARow++;
                            if (Team[i].Hits_InARow == Team[i].Jersey) Jersey_Init(i);
                            else
                            {
                                // Blood scales with the attacker's Damage, one particle per 2
                                // points. Damage is compared as a float, so 30 gives 15 particles,
                                // 31 gives 16, and 0 gives none.
                                for (int k = 0; k < Team[i].Damage / 2; k++)
                                {
                                    // Particles start beside the opponent, 100 pixels toward the
                                    // attacker, and are aimed within 45 degrees either side of a
                                    // diagonal. The diagonal is mirrored depending on which side
                                    // attacked.
                                    if (i == 1)
                                        Blood.Add(new blood(new Vector2(Team[0].X - 100, 245), MyMath.GetVector(MathHelper.ToRadians(45 + MyMath.GetRandomInteger(-45, 45))), MyMath.Lerp(5, 20)));
                                    else
                                        Blood.Add(new blood(new Vector2(Team[1].X + 100, 245), MyMath.GetVector(MathHelper.ToRadians(-45 + MyMath.GetRandomInteger(-45, 45))), MyMath.Lerp(5, 20)));
                                }
                                Hit(i);
                            }
                        }
                        // The other punch pair, 26 and 23, is stopped by blocks 33 and 32. It
                        // sends the defender to frame 4 and sprays blood lower and steeper, at y
                        // 322 around plus or minus 135 degrees.
                        if (Team[i].Detected_Punch == false && (Team[i].Frame == 26 || Team[i].Frame == 23) && Team[Team[i].Other_Team].Frame != 33 && Team[Team[i].Other_Team].Frame != 32)
                        {
                            Team[i].Detected_Punch = true;
                            Show_Frame(Team[i].Other_Team, 4);
                            Team[Team[i].Other_Team].Hits_InARow = 0;
                            if (Team[Team[i].Other_Team].Is_Human == false) OpponentAi.Block = 0;
                            Team[i].Hits_InARow++;
                            if (Team[i].Hits_InARow == Team[i].Jersey) Jersey_Init(i);
                            else
                            {
                                for (int k = 0; k < Team[i].Damage / 2; k++)
                                {
                                    if (i == 1)
                                        Blood.Add(new blood(new Vector2(Team[0].X - 17, 322), MyMath.GetVector(MathHelper.ToRadians(135 + MyMath.GetRandomInteger(-45, 45))), MyMath.Lerp(5, 20)));
                                    else
                                        Blood.Add(new blood(new Vector2(Team[1].X + 17, 322), MyMath.GetVector(MathHelper.ToRadians(-135 + MyMath.GetRandomInteger(-45, 45))), MyMath.Lerp(5, 20)));
                                }
                                Hit(i);
                            }
                        }
                        // A blocked punch moves the attacker to a recoil frame (30 or 21) and adds
                        // 10 calls to its Delay. It still adds to the attacker's streak, so
                        // blocked punches also count toward Jersey.
                        if (Team[i].Detected_Punch == false && (Team[i].Frame == 29 || Team[i].Frame == 20) && (Team[Team[i].Other_Team].Frame == 34 || Team[Team[i].Other_Team].Frame == 31))
                        {
                            Team[i].Detected_Punch = true;
                            if (Team[i].Frame == 29)
                            {
                                Show_Frame(i, 30);
                                Team[i].Delay += 10;
                                Team[Team[i].Other_Team].Shake = 15;
                                Team[i].Hits_InARow += 1;
                                if (Team[i].Hits_InARow == Team[i].Jersey)
                                {
                                    Jersey_Init(i);
                                    if (Team[Team[i].Other_Team].Is_Human == false) OpponentAi.Block = 0;
                                }
                                else Combo_Update(i);
                                MySoundBank.PlayCue("punch_block");
                            }
                            if (Team[i].Frame == 20)
                            {
                                Show_Frame(i, 21);
                                Team[i].Delay += 10;
                                Team[Team[i].Other_Team].Shake = 15;
                                Team[i].Hits_InARow++;
                                if (Team[i].Hits_InARow == Team[i].Jersey)
                                {
                                    Jersey_Init(i);
                                    // When a blocked frame 20 completes a Jersey streak, a human
                                    // defender's Y latch is cleared. A held Y then stops
                                    // re-showing the block, and a new block has to be armed from
                                    // frame 17 or 18.
                                    if (Team[Team[i].Other_Team].Is_Human == true) Team[Team[i].Other_Team].Y_Pressed = false;
                                    else OpponentAi.Block = 0;
                                }
                                else Combo_Update(i);
                                MySoundBank.PlayCue("punch_block");
                            }
                            // Blocking refills the defender's Damage by its Damage_Gain, capped at
                            // 100.
                            Team[Team[i].Other_Team].Damage += Team[Team[i].Other_Team].Damage_Gain;
                            if (Team[Team[i].Other_Team].Damage > 100) Team[Team[i].Other_Team].Damage = 100;
                        }
                        if (Team[i].Detected_Punch == false && (Team[i].Frame == 26 || Team[i].Frame == 23) && (Team[Team[i].Other_Team].Frame == 33 || Team[Team[i].Other_Team].Frame == 32))
                        {
                            Team[i].Detected_Punch = true;
                            if (Team[i].Frame == 26)
                            {
                                Show_Frame(i, 27);
                                Team[i].Delay += 10;
                                Team[Team[i].Other_Team].Shake = 15;
                                Team[i].Hits_InARow += 1;
                                if (Team[i].Hits_InARow == Team[i].Jersey)
                                {
                                    Jersey_Init(i);
                                    if (Team[Team[i].Other_Team].Is_Human == false) OpponentAi.Block = 0;
                                }
                                else Combo_Update(i);
                                MySoundBank.PlayCue("punch_block");
                            }
                            if (Team[i].Frame == 23)
                            {
                                Show_Frame(i, 24);
                                Team[i].Delay += 10;
                                Team[Team[i].Other_Team].Shake = 15;
                                Team[i].Hits_InARow++;
                                if (Team[i].Hits_InARow == Team[i].Jersey)
                                {
                                    Jersey_Init(i);
                                    if (Team[Team[i].Other_Team].Is_Human == true) Team[Team[i].Other_Team].B_Pressed = false;
                                    else OpponentAi.Block = 0;
                                }
                                else Combo_Update(i);
                                MySoundBank.PlayCue("punch_block");
                            }
                            Team[Team[i].Other_Team].Damage += Team[Team[i].Other_Team].Damage_Gain;
                            if (Team[Team[i].Other_Team].Damage > 100) Team[Team[i].Other_Team].Damage = 100;
                        }
                        // Frames 2 and 3 drag this fighter away from Target_X by 0.75 pixels per
                        // call, dripping blood and making the other fighter shake slightly.
                        // Covering 100 pixels takes about 134 calls.
                        if (Team[i].Y < 720 && (Team[i].Frame == 2 || Team[i].Frame == 3))
                        {
                            if (Math.Abs(Team[i].X - Team[i].Target_X) < 100)
                            {
                                if (i == 0)
                                {
                                    Team[i].X -= .75f;
                                    Blood.Add(new blood(new Vector2(Team[0].X - 160, 228), MyMath.GetVector(MathHelper.ToRadians(90 + MyMath.GetRandomInteger(-10, 10))), 1));
                                }
                                else
                                {
                                    Team[i].X += .75f;
                                    Blood.Add(new blood(new Vector2(Team[1].X + 160, 228), MyMath.GetVector(MathHelper.ToRadians(-90 + MyMath.GetRandomInteger(-10, 10))), 1));
                                }
                                Team[Team[i].Other_Team].Shake = 2;
                            }
                            else
                            {
                                // Past 100 pixels the round's end is staged once: the other
                                // fighter goes to frame 6 and this one to frame 3, the crowd
                                // cheers, music resumes and the crowd fade target drops to 0. Y
                                // then climbs by 15 per call and stops at 720, which ends this
                                // block.
                                if (Team[Team[i].Other_Team].Frame != 6 && Team[Team[i].Other_Team].Frame != 7)
                                {
                                    Show_Frame(Team[i].Other_Team, 6);
                                    Show_Frame(i, 3);
                                    Crowd_Cheer_Victory();
                                    Music_Game.Resume();
                                    Crowd_Fade_Target = 0;
                                }
                                Team[i].Y += 15;
                                if (Team[i].Y >= 720) Team[i].Y = 720;
                                Team[Team[i].Other_Team].Shake = 0;
                            }
                        }
                        // A_Counter cycles through 0 to 10 while a fighter is in frame 12 or 13.
                        // It advances once per fighter in those frames, so twice per call when
                        // both are.
                        if (Team[i].Frame == 12 || Team[i].Frame == 13)
                        {
                            A_Counter++;
                            if (A_Counter > 10) A_Counter = 0;
                        }
                        // Ready and blocking frames regain 0.05 Damage per call, so refilling from
                        // 0 to 100 takes 2000 calls.
                        if (Team[i].Frame == 17 || Team[i].Frame == 18 || Team[i].Frame == 31 || Team[i].Frame == 32 || Team[i].Frame == 34 || Team[i].Frame == 33)
                        {
                            Team[i].Damage += .05f;
                            if (Team[i].Damage > 100) Team[i].Damage = 100;
                        }
                    }
                    // The trial hint sits outside the pause check and fires the first time either
                    // fighter's Damage is exactly 0. Showed_Energy keeps it to one showing.
                    if (Guide.IsTrialMode == true && Team[i].Damage == 0 && Showed_Energy == false)
                    {
                        Showed_Energy = true;
                        Message = new message("you do much less damage when your energy is low", "block to increase your energy", 126);
                        MySoundBank.PlayCue("click");
                    }
                }
            }
            if (Pause == false && Message.Active == false)
            {
                // ROT wraps through 0 to 359 and only advances while Use_Star_Stats is set.
                if (Use_Star_Stats == true)
                {
                    ROT++;
                    if (ROT >= 360) ROT = 0;
                }
                Combo_Move();
                Star_Move();
                Blood_Move();
                Text_Move();
                // The crowd toggles faster as Cross_Fade rises. At 0 it flips every 60 calls, at
                // 0.5 every 32 (32.5 truncated), and at 1 every 5.
                Crowd_Counter_Max = (int)MathHelper.Lerp(60, 5, Cross_Fade);
                Crowd_Counter++;
                if (Crowd_Counter >= Crowd_Counter_Max)
                {
                    Crowd_Counter = 0;
                    Crowd = !Crowd;
                }
                // Crowd_Fade steps by 20 per call toward Crowd_Fade_Target.
                if (Crowd_Fade < Crowd_Fade_Target) Crowd_Fade += 20;
                if (Crowd_Fade > Crowd_Fade_Target) Crowd_Fade -= 20;
                // Team 1 in frames 10 to 13 is checked first, so it wins when both fighters are in
                // those frames. Team 0's attack frames 20, 23, 26 and 29 also clear
                // Draw_Team0_First.
                if (Team[1].Frame == 10 || Team[1].Frame == 11 || Team[1].Frame == 12 || Team[1].Frame == 13) Draw_Team0_First = true;
                else if (Team[0].Frame == 10 || Team[0].Frame == 11 || Team[0].Frame == 12 || Team[0].Frame == 13) Draw_Team0_First = false;
                else if (Team[0].Frame == 20 || Team[0].Frame == 23 || Team[0].Frame == 29 || Team[0].Frame == 26) Draw_Team0_First = false;
                else Draw_Team0_First = true;
                if (Match_Over == false)
                {
                    // With the match running, the counter climbs to Intro_Counter_Max. "READY" is
                    // shown exactly once, on the call that lands on Max - 1, and input opens one
                    // call later at Max.
                    if (Intro_Counter < Intro_Counter_Max) Intro_Counter++;
                    if (Intro_Counter == Intro_Counter_Max - 1)
                    {
                        Text.Add(new ScreenText("READY", Color.Red));
                        MySoundBank.PlayCue("ready");
                    }
                }
                else
                {
                    // After Match_Over, the counter runs back down, which freezes input.
                    // Match_Intro is called on every call that finds it at 0.
                    if (Intro_Counter > 0) Intro_Counter--;
                    else Match_Intro();
                }
                if (Victory == false)
                {
                    // Outside victory, the stomp volume is applied and then fades by 0.001 per
                    // call. Once it drops below zero, the cue is stopped and replaced with a fresh
                    // one so it can be played again later.
                    if (Stomp_Volume > 0)
                    {
                        Volume_Stomp.SetVolume(Stomp_Volume);
                        Stomp_Volume -= .001f;
                        if (Stomp_Volume < 0)
                        {
                            Stomp.Stop(AudioStopOptions.Immediate);
                            Stomp = MySoundBank.GetCue("crowd_stomp");
                        }
                    }
                    // Cross_Fade rises 0.01 per call but is clamped to its target, and the target
                    // decays 0.001 per call toward 0. For example, from 0 with a target of 0.5,
                    // they meet near 0.45 after about 45 calls, and then fall together. Ambient
                    // and cheer volumes always sum to 1.
                    if (Cross_Fade < Cross_Fade_Target) Cross_Fade += .01f;
                    if (Cross_Fade > Cross_Fade_Target) Cross_Fade = Cross_Fade_Target;
                    Cross_Fade_Target -= 0.001f;
                    if (Cross_Fade_Target < 0) Cross_Fade_Target = 0;
                    Volume_Ambient.SetVolume(1 - Cross_Fade);
                    Volume_Cheer.SetVolume(Cross_Fade);
                }
                else
                {
                    // During victory, cheer and stomp volumes both rise with Cross_Fade by 0.05
                    // per call.
                    if (Cross_Fade < 1) Cross_Fade += .05f;
                    Volume_Cheer.SetVolume(Cross_Fade);
                    Volume_Stomp.SetVolume(Cross_Fade);
                    if (Team[0].Frame == 7 && VictoryPoints < VP_Target)
                    {
                        // The tally adds 10 per call, clamped at VP_Target. The "vp" cue plays
                        // when integer division by 50 matches float division by 50; for a
                        // whole-number tally that happens only on multiples of 50, such as 150 but
                        // not 160.
                        VictoryPoints += 10;
                        if (VictoryPoints > VP_Target) VictoryPoints = VP_Target;
                        if (VictoryPoints / 50 == VictoryPoints / 50.0f) MySoundBank.PlayCue("vp");
                        // This request covers the case where the tally finishes on its own. The
                        // A-press skip earlier requests the same save when the tally is cut short.
                        if (Team[1].Is_Human == false && VictoryPoints == VP_Target && Team[0].Wins == 2 && Guide.IsTrialMode == false) SaveGameRequested = 30;
                    }
                }
            }
        }
    }
}
