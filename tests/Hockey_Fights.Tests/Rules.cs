/*
 * Rule tests that reach a fight or the title, then call Game1's private Hit and Init_Team_Stats
 * through reflection with fields set by hand. They assert the life lost, the knock-out outcome,
 * victory points and which stat table a fighter gets. Blocking is tested through the pad instead:
 * Y or B stays held while forced CPU punches land. Nothing is pressed between the calls inside one
 * Check, so each call sees exactly the fields set just before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Rules
    {
        [Fact]
        public void Hit_Takes_More_Life_With_More_Energy_Less_In_A_Jersey_And_Knocks_Out_At_Zero()
        {
            var play = new Play(trial: false);
            play.To_Menu().To_Fight().Check(() =>
            {
                Fighter me = play.Team(0), cpu = play.Team(1);
                // Sets the attacker's frame and energy, refills the CPU to 100 and calls Hit(0),
                // so the result is the life that one hit took.
                float Loss(int frame, float energy)
                {
                    me.Frame = frame; me.Damage = energy; cpu.Life = 100;
                    play.Call("Hit", 0);
                    return 100 - cpu.Life;
                }
                float full = Loss(20, 100), none = Loss(20, 0), jersey = Loss(15, 100);
                Assert.True(full > none && none > 0);
                Assert.True(jersey < full);
                // Full energy must take exactly Damage_Max, and frame 15 half of that: if
                // Damage_Max were 18, full would be 18 and jersey 9.
                Assert.Equal(me.Damage_Max, full); Assert.Equal(full / 2, jersey);

                // the CPU knocked out: the loser falls, the round is won, points by the opponent's place
                play.OpponentAi.Opponent = 2;
                play.Set("VictoryPoints", 1000);
                me.Frame = 20; cpu.Life = 1;
                play.Call("Hit", 0);
                Assert.Equal(0, cpu.Life);
                Assert.Equal(2, cpu.Frame);
                Assert.True(play.Get<bool>("Victory"));
                Assert.Equal(1, me.Wins);
                // With Opponent 2 the target is (2 + 1) × 300 = 900 above the 1000 points held, so
                // 1900.
                Assert.Equal(1000 + 3 * 300, play.Get<int>("VP_Target"));

                // against the All Stars the points double
                play.Set("Use_Star_Stats", true);
                cpu.Life = 1;
                play.Call("Hit", 0);
                // The target is rebuilt from VictoryPoints, still 1000, rather than added to the
                // previous 1900: 3 × 600 on top of 1000 gives 2800.
                Assert.Equal(1000 + 3 * 600, play.Get<int>("VP_Target"));

                // the player knocked out: no points, the CPU wins the round
                cpu.Frame = 20; cpu.Damage = 50; cpu.Life = 100; me.Life = 1;
                // Hit(1) is the CPU hitting the player, and the target falls back to the points
                // held.
                play.Call("Hit", 1);
                Assert.Equal(0, me.Life);
                Assert.Equal(1000, play.Get<int>("VP_Target"));
                Assert.Equal(1, cpu.Wins);
            }).Run();
        }

        [Fact]
        public void Y_Blocks_High_Punches_B_Blocks_Low_Ones_And_Neither_Blocks_The_Other()
        {
            var play = new Play(trial: false);
            Fighter me = null, cpu = null;
            float life = 0, energy = 0;
            // the CPU punches (frame 20 high, 23 low) once the player stands in a block
            System.Func<int, System.Func<bool>> cpu_punch = frame => () =>
            {
                // Waits until the player's frame reaches 31 or more, the frame the held Y or B is
                // expected to bring about, before forcing the CPU's punch.
                if (me.Frame < 31) return false;
                // Clearing the AI's block, setting a 5-frame delay and resetting the punch flags
                // makes the forced frame a fresh punch. Life and energy are recorded here for the
                // comparison two frames later.
                play.OpponentAi.Block = 0; cpu.Frame = frame; cpu.Delay = 5; cpu.Detected_Punch = false; cpu.Hits_InARow = 0;
                life = me.Life; energy = me.Damage;
                return true;
            };
            play.To_Menu().To_Fight()
                .Do(() => { me = play.Team(0); cpu = play.Team(1); me.Damage = 0; Controllers.Hold(PlayerIndex.One, Buttons.Y); })
                .Until(cpu_punch(20)).Wait(2)
                .Check(() => { Assert.Equal(21, cpu.Frame); Assert.Equal(life, me.Life); Assert.True(me.Damage - energy >= me.Damage_Gain); })
                .Until(cpu_punch(23)).Wait(2)
                .Check(() => { Assert.Equal(4, me.Frame); Assert.True(me.Life < life); })
                .Do(() => Controllers.Release(PlayerIndex.One, Buttons.Y))
                .Until(() => me.Frame == 17 || me.Frame == 18)
                .Do(() => { me.Damage = 0; Controllers.Hold(PlayerIndex.One, Buttons.B); })
                .Until(cpu_punch(23)).Wait(2)
                .Check(() => { Assert.Equal(24, cpu.Frame); Assert.Equal(life, me.Life); Assert.True(me.Damage - energy >= me.Damage_Gain); })
                .Until(cpu_punch(20)).Wait(2)
                .Check(() => { Assert.Equal(5, me.Frame); Assert.True(me.Life < life); })
                .Do(() => Controllers.Release(PlayerIndex.One, Buttons.B))
                .Run();
        }

        [Fact]
        public void Init_Team_Stats_Picks_Original_Own_Or_All_Star_Stats()
        {
            var play = new Play();
            play.Shown("Title").Check(() =>
            {
                var stats = play.Get<team_stats>("Team_Stats");
                Fighter me = play.Team(0), other = play.Team(1);
                // The distinct values 199 and 198 show whether a fighter's stats came from the own
                // tables or from another table.
                stats.My_Life[3] = 199; stats.My_Jersey[3] = 2; stats.My_Life[5] = 198;
                me.Number = 3; other.Number = 5; other.Is_Human = false;

                play.Call("Init_Team_Stats");
                Assert.Equal(199, me.Life_Max); Assert.Equal(2, me.Jersey);
                Assert.Equal(stats.Life[5], other.Life_Max); Assert.Equal(stats.Jersey[5], other.Jersey);

                play.Set("Use_Star_Stats", true);
                play.Call("Init_Team_Stats");
                Assert.Equal(199, me.Life_Max);
                Assert.Equal(stats.Star_Life[5], other.Life_Max); Assert.Equal(stats.Star_Jersey[5], other.Jersey);

                other.Is_Human = true;
                play.Call("Init_Team_Stats");
                Assert.Equal(198, other.Life_Max);

                // Original stats win over both own tables, so the human pair gets Life[3] and
                // Life[5].
                play.Set("Use_Original_Stats", true);
                play.Call("Init_Team_Stats");
                Assert.Equal(stats.Life[3], me.Life_Max); Assert.Equal(stats.Jersey[3], me.Jersey);
                Assert.Equal(stats.Life[5], other.Life_Max);
            }).Run();
        }
    }
}
