/*
 * Single player tests that play whole matches: team select, fights won with Knock_Out, victory
 * points counting up, the trial's three-match limit, pausing, quitting, and beating the last
 * opponent in the full game. The answers string feeds standard input, one line per message box in
 * the order the boxes appear. The larger frame limits cover the long scripts.
 */
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Single_Player
    {
        [Fact]
        public void Trial_Select_Teams_Fight_Win_Two_Rounds_Next_Opponent_Then_Locked_After_Three()
        {
            // Three boxes take these lines in turn: the empty line cancels the locked Tri-Tops
            // box, the first trial-limit box gets button 0, and the last box is cancelled.
            var play = new Play(answers: "\n0\n\n", frame_limit: 20000);
            // These are the CPU's punch frames, and the fight is won only after the CPU has been
            // seen throwing one.
            int[] punch = { 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };
            // Pressing right twice moves to team 2, which trial mode refuses with a message box,
            // and pressing left twice moves back. After each knock-out, the A presses let the
            // counted points reach VP_Target (300, then 600). Two round wins end the first match.
            // Setting Opponent 2 with one win already counted makes a single knock-out decide the
            // third match.
            play.To_Menu().Choose(0)
                .Shown("Select_Teams")
                .Press(Buttons.DPadRight).Press(Buttons.DPadRight)
                .Check(() => Assert.Equal(2, play.Team(0).Number))
                .Press(Buttons.A)
                .Check(() => Assert.Equal("You must Unlock the Full Game to play the Tri-Tops.", play.Error.Text))
                .Box_Closed()
                .Press(Buttons.DPadLeft).Press(Buttons.DPadLeft)
                .Press(Buttons.A)
                .Until(() => play.Get<bool>("Teams_Selected") && play.Get<float>("Intro_Counter") == 0)
                .Check(() => Assert.Equal(2, play.Team(1).Number))
                .Press(Buttons.A)
                .Until(() => play.State == "Play" && play.Get<int>("Intro_Stage") == 2)
                .Do(() => { play.Set("Showed_Energy", true); play.Set("Showed_Jersey", true); })
                .Press_Until(Buttons.X, () => new[] { 19, 28 }.Contains(play.Team(0).Frame))
                .Press_Until(Buttons.A, () => new[] { 22, 25 }.Contains(play.Team(0).Frame))
                .Press_Until(Buttons.Y, () => new[] { 31, 34 }.Contains(play.Team(0).Frame))
                .Press_Until(Buttons.B, () => new[] { 32, 33 }.Contains(play.Team(0).Frame))
                .Until(() => punch.Contains(play.Team(1).Frame))
                .Knock_Out()
                .Check(() => { Assert.Equal(1, play.Team(0).Wins); Assert.Equal(300, play.Get<int>("VP_Target")); Assert.True(play.Get<int>("VictoryPoints") < 300); })
                .Press(Buttons.A)
                .Check(() => Assert.Equal(300, play.Get<int>("VictoryPoints")))
                .Press(Buttons.A)
                .Until(() => play.Get<float>("Intro_Counter") == 0).Press(Buttons.A)
                .Until(() => play.Get<int>("Intro_Stage") == 2)
                .Knock_Out()
                .Until(() => play.Get<int>("VictoryPoints") == 600)
                .Press(Buttons.A)
                .Check(() => Assert.Equal("The Trial Mode is limited to 3 matches.", play.Error.Text))
                .Box_Closed()
                .Check(() => { Assert.Equal(1, play.OpponentAi.Opponent); Assert.Equal(3, play.Team(1).Number); })
                .Until(() => play.Get<float>("Intro_Counter") == 0).Press(Buttons.A)
                .Until(() => play.Get<int>("Intro_Stage") == 2)
                .Do(() => { play.OpponentAi.Opponent = 2; play.Team(0).Wins = 1; })
                .Knock_Out()
                .Until(() => play.Get<int>("VictoryPoints") == play.Get<int>("VP_Target")).Press(Buttons.A)
                .Check(() => Assert.Equal("The Trial Mode is limited to 3 matches.  Unlock the Full Game to Continue.", play.Error.Text))
                .Until(() => play.State == "Title")
                .Run();
        }
    
        [Fact]
        public void Start_Pauses_And_Resumes_Then_Back_Quits_To_The_Title()
        {
            // The single line answers QUIT GAME? with button 1, which the test expects to lead
            // back to the title.
            var play = new Play(answers: "1\n");
            // This is the CPU's Delay as read while paused; ten frames later it must be unchanged,
            // so the pause keeps the CPU from advancing.
            int delay = 0;
            play.To_Menu().To_Fight()
                .Press(Buttons.Start)
                .Check(() => { Assert.True(play.Get<bool>("Pause")); delay = play.Team(1).Delay; })
                .Wait(10)
                .Check(() => Assert.Equal(delay, play.Team(1).Delay))
                .Press(Buttons.Start)
                .Check(() => Assert.False(play.Get<bool>("Pause")))
                .Press(Buttons.Back)
                .Check(() => Assert.Equal("QUIT GAME?", play.Error.Text))
                .Until(() => play.State == "Title")
                .Run();
        }

        [Fact]
        public void Full_Game_Beating_The_Last_Opponent_Wins_And_Unlocks_The_A_Bombs_And_All_Stars()
        {
            // The lines answer, in order, the PLAY THE ALL STARS box with 0 and then the quit box
            // raised by Back during the later fight with 1.
            var play = new Play(trial: false, answers: "0\n1\n", frame_limit: 20000);
            // Setting Opponent 7 with one round already won makes the next knock-out beat the last
            // opponent. On the next team select, one press left is expected to select team 7, and
            // Y then switches to the All Stars.
            play.To_Menu().To_Fight()
                .Do(() => { play.OpponentAi.Opponent = 7; play.Team(0).Wins = 1; })
                .Knock_Out()
                .Press(Buttons.A).Until(() => play.Get<int>("SaveGameRequested") == 0).Press(Buttons.A)
                .Shown("Win")
                .Check(() => { Assert.True(play.Get<bool>("Beat_Game")); Assert.Contains("<Beat_Game>true</Beat_Game>", System.IO.File.ReadAllText(play.Save_File)); })
                .Press(Buttons.A)
                .Check(() => Assert.Equal("PLAY THE ALL STARS", play.Error.Title))
                .Shown("Title")
                .Choose(0).Shown("Select_Teams")
                .Press(Buttons.DPadLeft).Press(Buttons.A)
                .Check(() => { Assert.Equal(7, play.Team(0).Number); Assert.True(play.Get<bool>("Teams_Selected")); })
                .Until(() => play.Get<float>("Intro_Counter") == 0).Press(Buttons.A)
                .Until(() => play.Get<int>("Intro_Stage") == 2).Press(Buttons.Back)
                .Shown("Title")
                .Choose(0).Shown("Select_Teams")
                .Press(Buttons.Y).Press(Buttons.A)
                .Check(() =>
                {
                    Assert.True(play.Get<bool>("Use_Star_Stats"));
                    Assert.True(play.Get<bool>("Teams_Selected"));
                    // The CPU's Life_Max must match the default All Star table for its team
                    // number.
                    Assert.Equal(new team_stats().Star_Life[play.Team(1).Number], play.Team(1).Life_Max);
                })
                .Run();
        }
    }
}
