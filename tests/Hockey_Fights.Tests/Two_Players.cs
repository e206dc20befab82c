/*
 * Plays a two-pad match. Pad two's Start makes team 1 human on gamepad 1, both teams pick and
 * ready, knockouts decide rounds, and a third win returns to team select for a rematch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Two_Players
    {
        [Fact]
        public void Pad_Two_Joins_Both_Pick_And_The_First_To_Three_Rounds_Gets_A_Rematch()
        {
            var play = new Play(trial: false, frame_limit: 20000);
            play.To_Menu()
                .Press(Buttons.Start, PlayerIndex.Two)
                .Shown("Select_Teams")
                .Check(() => { Assert.True(play.Team(1).Is_Human); Assert.Equal(1, play.Team(1).Gamepad); Assert.False(play.Team(1).Is_Ready); })
                .Press(Buttons.DPadRight, PlayerIndex.Two)
                .Press(Buttons.A, PlayerIndex.Two)
                .Check(() => Assert.False(play.Get<bool>("Teams_Selected")))
                .Press(Buttons.A)
                .Until(() => play.Get<bool>("Teams_Selected") && play.Get<float>("Intro_Counter") == 0)
                .Press(Buttons.A, PlayerIndex.Two)
                .Until(() => play.State == "Play" && play.Get<int>("Intro_Stage") == 2)
                .Knock_Out()
                .Press(Buttons.A, PlayerIndex.Two)
                .Until(() => play.Get<float>("Intro_Counter") == 0)
                .Check(() => { Assert.Equal(1, play.Team(0).Wins); Assert.Equal("Play", play.State); })
                .Press(Buttons.A)
                .Until(() => play.Get<int>("Intro_Stage") == 2)
                .Do(() => play.Team(0).Wins = 2)
                .Knock_Out()
                .Check(() => Assert.Equal(3, play.Team(0).Wins))
                .Press(Buttons.A)
                .Shown("Select_Teams")
                .Check(() =>
                {
                    // Both teams keep their picks for the rematch, but their ready flags are
                    // cleared, so each must confirm again.
                    Assert.Equal(0, play.Team(0).Number);
                    Assert.Equal(2, play.Team(1).Number);
                    Assert.False(play.Team(0).Is_Ready || play.Team(1).Is_Ready);
                })
                .Run();
        }
    }
}
