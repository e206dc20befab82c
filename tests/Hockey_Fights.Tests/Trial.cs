/*
 * Trial-mode tests. Pad two's Start and spending Victory Points each show a locked message, and
 * the unlock attempts leave the game unbought. Turning off simulated trial mode on the menu marks
 * the game bought, grants 5000 points and saves them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Trial
    {
        [Fact]
        public void Trial_Locks_Two_Players_And_Spending_And_Unlocking_Needs_A_Live_Profile()
        {
            // Each line of answers is a scripted reply to a message box, given in order.
            var play = new Play(answers: "\n\n1\n\n\n");
            play.To_Menu()
                .Press(Buttons.Start, PlayerIndex.Two)
                .Check(() => { Assert.Equal("LOCKED", play.Error.Title); Assert.Equal("You must Unlock the Full Game to play Multiplayer.", play.Error.Text); })
                .Box_Closed()
                .Check(() => Assert.Equal("Title", play.State))
                .Choose(2).Shown("Stats")
                .Press(Buttons.A)
                .Check(() => Assert.StartsWith("You must Unlock the Full Game to use Victory Points", play.Error.Text))
                .Box_Closed()
                .Press(Buttons.A)
                .Until(() => play.Error.Title == "MESSAGE FOR PLAYER 1") // answered "Unlock Full Game"
                .Box_Closed()
                .Press(Buttons.Back).Shown("Title")
                .Choose(6)
                .Check(() => Assert.Equal("MESSAGE FOR PLAYER 1", play.Error.Title))
                .Box_Closed()
                .Check(() =>
                {
                    // The unlock attempts changed nothing: still trial, not bought, and no points.
                    Assert.True(Guide.IsTrialMode);
                    Assert.False(play.Get<bool>("I_Bought_The_Game"));
                    Assert.Equal(0, play.Get<int>("VictoryPoints"));
                })
                .Run();
        }

        [Fact]
        public void Buying_The_Full_Game_On_The_Menu_Gives_5000_Victory_Points_And_Saves_Them()
        {
            var play = new Play();
            play.To_Menu()
                .Do(() => Guide.SimulateTrialMode = false)
                .Until(() => play.Get<bool>("I_Bought_The_Game") && play.Get<int>("SaveGameRequested") == 0)
                .Check(() =>
                {
                    Assert.Equal(5000, play.Get<int>("VictoryPoints"));
                    Assert.Contains("<VP>5000</VP>", System.IO.File.ReadAllText(play.Save_File));
                })
                .Run();
        }
    }
}
