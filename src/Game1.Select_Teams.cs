/*
 * Runs one frame of the team selection screen and, once both teams are ready, the countdown to the
 * match intro. Each human team's gamepad can cycle through eight teams, confirm or cancel, and
 * toggle the original or star roster. Per-team latch flags make a held button act only once. When
 * both teams are ready, the match state is reset, the music switches, and later calls only tick
 * the intro counter.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Hockey_Fights
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        private void Select_Teams()
        {
            if (!Teams_Selected)
            {
                // Only the two team slots are read. Teams that are not human take no input here.
                for (int i = 0; i < 2; ++i)
                {
                    if (Team[i].Is_Human)
                    {
                        Control = GamePad.GetState((PlayerIndex)Team[i].Gamepad);

                        // The move latch clears only when the stick sits exactly at zero. Vertical
                        // deflection alone keeps it set, so no further left or right step happens
                        // until the stick is fully released.
                        if (Control.DPad.Right == ButtonState.Released && Control.DPad.Left == ButtonState.Released
                            && Control.ThumbSticks.Left == Vector2.Zero)
                        { Team[i].Move_Pressed = false; }
                        if (Control.Buttons.A == ButtonState.Released) { Team[i].A_Pressed = false; }
                        if (Control.Buttons.B == ButtonState.Released) { Team[i].B_Pressed = false; }
                        if (Control.Buttons.X == ButtonState.Released) { Team[i].X_Pressed = false; }
                        if (Control.Buttons.Y == ButtonState.Released) { Team[i].Y_Pressed = false; }

                        // Because this is an else-if chain, each team performs at most one action
                        // per frame. Left takes priority over right, and both take priority over
                        // the face buttons.
                        if (Control.DPad.Left == ButtonState.Pressed || Control.ThumbSticks.Left.X < 0)
                        {
                            if (!Team[i].Move_Pressed && !Team[i].Is_Ready)
                            {
                                Team[i].Number--;
                                // Selection wraps across teams 0 to 7. For example, stepping left
                                // from 0 gives -1, which becomes 7.
                                if (Team[i].Number == -1) { Team[i].Number = 7; }

                                // The new preview is parked off-screen: team 0 just past the left
                                // edge, team 1 beyond WIDTH on the right. The easing below then
                                // slides it in.
                                if (i == 0) { Team[0].Preview_X = -image_preview[Team[0].Number].Width; }
                                else { Team[1].Preview_X = WIDTH + image_preview[Team[1].Number].Width; }

                                Team[i].Move_Pressed = true;
                                MySoundBank.PlayCue("nav");
                            }
                        }
                        else if (Control.DPad.Right == ButtonState.Pressed || Control.ThumbSticks.Left.X > 0)
                        {
                            if (!Team[i].Move_Pressed && !Team[i].Is_Ready)
                            {
                                Team[i].Number++;
                                if (Team[i].Number == 8) { Team[i].Number = 0; }

                                if (i == 0) { Team[0].Preview_X = -image_preview[Team[0].Number].Width; }
                                else { Team[1].Preview_X = WIDTH + image_preview[Team[1].Number].Width; }

                                Team[i].Move_Pressed = true;
                                MySoundBank.PlayCue("nav");
                            }
                        }
                        else if (Control.Buttons.A == ButtonState.Pressed)
                        {
                            if (!Team[i].A_Pressed)
                            {
                                // The lock checks run in order and only the first match applies.
                                // In trial mode with the original roster, teams 2 to 6 are
                                // blocked, while teams 0 and 1 stay playable.
                                if (Guide.IsTrialMode && !Use_Star_Stats && Team[i].Number > 1 && Team[i].Number < 7)
                                {
                                    int gamer = Team[i].Gamepad;
                                    string title = "LOCKED";
                                    string text = "You must Unlock the Full Game to play the " + Team_Stats.Names[Team[i].Number] + ".";
                                    List<string> buttons = new List<string>();
                                    buttons.Add("Cancel");
                                    buttons.Add("Unlock Full Game");
                                    Error_Call((PlayerIndex)gamer, title, text, buttons, MessageBoxIcon.Warning);
                                }
                                else if ((Guide.IsTrialMode) && !Use_Star_Stats && Team[i].Number == 7)
                                {
                                    int gamer = Team[i].Gamepad;
                                    string title = "LOCKED";
                                    string text = "You must Unlock the Full Game and beat the ORIGINAL roster to play the A-BOMBS.";
                                    List<string> buttons = new List<string>();
                                    buttons.Add("Cancel");
                                    buttons.Add("Unlock Full Game");
                                    Error_Call((PlayerIndex)gamer, title, text, buttons, MessageBoxIcon.Warning);
                                }
                                else if (!Guide.IsTrialMode && !Use_Star_Stats && !Beat_Game && Team[i].Number == 7)
                                {
                                    int gamer = Team[i].Gamepad;
                                    string title = "LOCKED";
                                    string text = "You must beat the ORIGINAL roster in order to play the A-BOMBS.";
                                    List<string> buttons = new List<string>();
                                    buttons.Add("Ok");
                                    Error_Call((PlayerIndex)gamer, title, text, buttons, MessageBoxIcon.Warning);
                                }
                                else if (Use_Star_Stats && !Beat_Game)
                                {
                                    int gamer = Team[i].Gamepad;
                                    string title = "LOCKED";
                                    string text = "You must beat the ORIGINAL roster in order to challenge the ALL STARS.  Press [Y] to return to the ORIGINAL roster.";
                                    List<string> buttons = new List<string>();
                                    buttons.Add("Ok");
                                    Error_Call((PlayerIndex)gamer, title, text, buttons, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    Team[i].Is_Ready = true;
                                    // The click is skipped when this confirmation makes both teams
                                    // ready, because the "closeopen" cue plays instead.
                                    if (Team[0].Is_Ready && Team[1].Is_Ready) { }
                                    else { MySoundBank.PlayCue("click"); }
                                }
                                // The A latch is set even when the team was refused, so holding A
                                // does not reopen the message box every frame.
                                Team[i].A_Pressed = true;
                            }
                        }
                        else if (Control.Buttons.B == ButtonState.Pressed)
                        {
                            if (!Team[i].B_Pressed)
                            {
                                // B only unreadies a team when the second team is human.
                                // Otherwise, including against a CPU, B returns to the title
                                // screen.
                                if (Team[1].Is_Human && Team[i].Is_Ready) { Team[i].Is_Ready = false; }
                                else{ FadeTo(state.Title); }

                                Team[i].B_Pressed = true;
                                MySoundBank.PlayCue("click");
                            }
                        }
                        else if (Control.Buttons.X == ButtonState.Pressed)
                        {
                            if (!Team[i].X_Pressed)
                            {
                                // The original-roster flag is shared, so either human can toggle
                                // it for both teams.
                                Use_Original_Stats = !Use_Original_Stats;

                                Team[i].X_Pressed = true;
                                MySoundBank.PlayCue("click");
                            }
                        }
                        else if (Control.Buttons.Y == ButtonState.Pressed)
                        {
                            // The star roster can only be toggled when the second team is not
                            // human, which means single-player only.
                            if (!Team[i].Y_Pressed && !Team[1].Is_Human)
                            {
                                Use_Star_Stats = !Use_Star_Stats;

                                Team[i].Y_Pressed = true;
                                MySoundBank.PlayCue("click");
                            }
                        }
                        else if (Control.Buttons.Back == ButtonState.Pressed)
                        {
                            // No latch is checked before Back acts. Back_Pressed is recorded for
                            // use outside this method.
                            FadeTo(state.Title);

                            Back_Pressed = true;
                            MySoundBank.PlayCue("click");
                        }
                    }
                }

                // In star mode the rotation angle grows by 0.5 per frame. It wraps at 360, so one
                // full turn takes 720 frames.
                if(Use_Star_Stats) { ROT = ROT + 0.5f; }
                if (ROT >= 360) { ROT = 0; }

                // Each preview eases one fifth of the remaining gap per frame toward its resting
                // x, which is 320 for team 0 and 960 for team 1. For example, from -200 the gap is
                // 520, so the preview moves 104 to -96.
                Team[0].Preview_X = Team[0].Preview_X + ((320 - Team[0].Preview_X) / 5);
                Team[1].Preview_X = Team[1].Preview_X + ((960 - Team[1].Preview_X) / 5);

                // Once both teams are ready, the round and win counts reset. Setting
                // Teams_Selected routes every later call into the intro countdown branch.
                if (Team[0].Is_Ready && Team[1].Is_Ready)
                {
                    Round = 0; Team[0].Wins = 0; Team[1].Wins = 0;
                    Teams_Selected = true;
                    Init_Team_Stats();
                    MySoundBank.PlayCue("closeopen");

                    Music_Title.Stop(AudioStopOptions.Immediate);
                    // An XACT cue cannot be replayed after it has been stopped. Fetching a fresh
                    // "track0" cue into Music_Title is what lets title music play again later.
                    Music_Title = MySoundBank.GetCue("track0");
                    Music_Game.Play();
                }
            }
            else
            {
                // Intro_Counter counts down one per call. After it reaches zero, Match_Intro runs
                // on every call.
                if (Intro_Counter > 0) { Intro_Counter--; }
                else { Match_Intro(); }
            }
        }
    }
}
