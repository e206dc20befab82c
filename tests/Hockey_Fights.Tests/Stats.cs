/*
 * xUnit tests for the Stats menu, reached as menu choice 2. The first buys a stat with Victory
 * Points and checks that Back writes the result to the save file. The second reads the Price that
 * Find_Price gives at both ends of each stat's range. The third checks that A buys nothing when a
 * stat is at its limit or the points fall short.
 */
using System.Xml.Linq;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Stats
    {
        [Fact]
        public void Spend_Victory_Points_Buys_The_Chosen_Stat_And_Saves_On_Back()
        {
            // Full game, since the Trial tests show that spending is locked in trial mode.
            var play = new Play(trial: false);
            play.To_Menu()
                .Do(() => play.Set("VictoryPoints", 10000))
                .Choose(2).Shown("Stats")
                .Press(Buttons.DPadRight).Press(Buttons.DPadDown)
                .Check(() =>
                {
                    // DPadRight moved to team 1, and DPadDown moved the selection from 0 to 1,
                    // which is Damage max.
                    Assert.Equal(1, play.Get<int>("Stat_Team"));
                    Assert.Equal(1, play.Get<int>("Stat_Selection"));
                    Assert.Equal(4400, play.Get<int>("Price")); // Cobras' damage 18 of 30
                })
                .Press(Buttons.A)
                .Check(() =>
                {
                    // 10000 - 4400 leaves 5600, and one purchase raised damage max from 18 to 21.
                    Assert.Equal(5600, play.Get<int>("VictoryPoints"));
                    Assert.Equal(21, play.Get<team_stats>("Team_Stats").My_Damage_Max[1]);
                    Assert.Equal(5050, play.Get<int>("Price")); // 21 of 30
                })
                .Press(Buttons.Back)
                .Shown("Title")
                .Check(() =>
                {
                    // The save root holds VP and a Damage_Max element with one child per team, so
                    // index 1 is the team bought for above.
                    var save = XDocument.Load(play.Save_File).Root;
                    Assert.Equal("5600", save.Element("VP").Value);
                    Assert.Equal("21", save.Element("Damage_Max").Elements().ElementAt(1).Value);
                })
                .Run();
        }

        [Fact]
        public void Find_Price_Runs_From_The_Least_To_The_Most_Over_Each_Stat()
        {
            var play = new Play();
            play.Shown("Title").Check(() =>
            {
                var stats = play.Get<team_stats>("Team_Stats");
                // Sets one stat, selects its index, runs Find_Price and returns the resulting
                // Price.
                int Price(int stat, System.Action<int> set, int value)
                {
                    set(value);
                    play.Set("Stat_Selection", stat);
                    play.Call("Find_Price");
                    return play.Get<int>("Price");
                }
                // Life, damage max and damage gain rise in price with their value. Speed and
                // jersey run the other way: speed 2 costs 6000 and -2 costs 20000, jersey 5 costs
                // 8000 and 3 costs 36000.
                Assert.Equal(500, Price(0, v => stats.My_Life[0] = v, 0));
                Assert.Equal(7000, Price(0, v => stats.My_Life[0] = v, 200));
                Assert.Equal(500, Price(1, v => stats.My_Damage_Max[0] = v, 0));
                Assert.Equal(7000, Price(1, v => stats.My_Damage_Max[0] = v, 30));
                Assert.Equal(500, Price(2, v => stats.My_Damage_Gain[0] = v, 0));
                Assert.Equal(7000, Price(2, v => stats.My_Damage_Gain[0] = v, 20));
                Assert.Equal(6000, Price(3, v => stats.My_Speed[0] = v, 2));
                Assert.Equal(20000, Price(3, v => stats.My_Speed[0] = v, -2));
                Assert.Equal(8000, Price(4, v => stats.My_Jersey[0] = v, 5));
                Assert.Equal(36000, Price(4, v => stats.My_Jersey[0] = v, 3));
            }).Run();
        }

        [Fact]
        public void A_Buys_Nothing_At_A_Stat_Limit_Or_Without_The_Points()
        {
            var play = new Play(trial: false);
            team_stats stats = null;
            play.To_Menu().Choose(2).Shown("Stats")
                .Do(() =>
                {
                    stats = play.Get<team_stats>("Team_Stats");
                    // Each value is the dearest end of its range in the price test above, so no
                    // purchase should apply.
                    stats.My_Life[0] = 200; stats.My_Speed[0] = -2; stats.My_Jersey[0] = 3;
                    play.Set("VictoryPoints", 100000);
                })
                .Press(Buttons.A)
                .Press(Buttons.DPadUp).Press(Buttons.A)
                .Press(Buttons.DPadUp).Press(Buttons.A)
                .Check(() =>
                {
                    Assert.Equal(100000, play.Get<int>("VictoryPoints"));
                    // Neither the points nor any of the three limited stats changed.
                    Assert.Equal(new[] { 200, -2, 3 }, new[] { stats.My_Life[0], stats.My_Speed[0], stats.My_Jersey[0] });
                    // 3000 is below the 4400 that a damage max of 18 cost in the first test.
                    play.Set("VictoryPoints", 3000);
                })
                .Press(Buttons.DPadDown).Press(Buttons.DPadDown).Press(Buttons.DPadDown).Press(Buttons.A)
                .Check(() => { Assert.Equal(1, play.Get<int>("Stat_Selection")); Assert.Equal(18, stats.My_Damage_Max[0]); Assert.Equal(3000, play.Get<int>("VictoryPoints")); })
                .Run();
        }
    }
}
