/*
 * Save tests that place a file where the game looks before Start is pressed. They then check what
 * the game loads, the Stats screen and team select built from it, or the FILE LOAD and FILE SAVE
 * error boxes. Each Play has its own temp save folder, so one test's file never reaches another
 * test.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Save_Data
    {
        static void Write(Play play, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(play.Save_File));
            File.WriteAllText(play.Save_File, text);
        }

        [Fact]
        public void A_Save_Is_Loaded_After_Start_And_Shows_In_Spend_Victory_Points_And_Select_Teams()
        {
            var play = new Play(trial: false);
            var data = new Game1.SaveGameData
            {
                VP = 1234,
                Life = new[] { 180, 80, 160, 120, 100, 200, 140, 60 },
                Damage_Max = new[] { 18, 18, 15, 24, 15, 9, 6, 6 },
                Damage_Gain = new[] { 8, 10, 8, 4, 12, 14, 20, 12 },
                Speed = new[] { 0, -1, 0, 1, 1, 2, 0, -2 },
                Jersey = new[] { 5, 4, 5, 3, 4, 5, 4, 3 },
                Beat_Game = true
            };
            var text = new MemoryStream();
            // Serializes Game1.SaveGameData itself, so the file has the element layout a save of
            // that type has.
            new XmlSerializer(typeof(Game1.SaveGameData)).Serialize(text, data);
            Write(play, System.Text.Encoding.UTF8.GetString(text.ToArray()));
            play.To_Menu()
                .Check(() => { Assert.Equal(1234, play.Get<int>("VictoryPoints")); Assert.True(play.Get<bool>("Beat_Game")); })
                .Choose(2).Shown("Stats")
                .Check(() => Assert.Equal(6350, play.Get<int>("Price"))) // Killers' life 180 of 200
                .Press(Buttons.Back).Shown("Title")
                .Choose(0).Shown("Select_Teams")
                .Press(Buttons.A)
                .Check(() => Assert.Equal(180, play.Team(0).Life_Max))
                .Run();
        }

        [Fact]
        public void A_File_That_Is_Not_A_Save_Gives_File_Load_Error_And_Default_Stats()
        {
            var play = new Play();
            var output = new StringWriter();
            var stdout = Console.Out;
            // Message boxes are printed to the console, so the output is captured to find the
            // box's heading line.
            Console.SetOut(output);
            Write(play, "not a save");
            play.Shown("Title").Press(Buttons.Start)
                .Until(() => play.Error.Title == "FILE LOAD ERROR")
                .Box_Closed()
                .Check(() =>
                {
                    // The box is shown for player 1 with the Warning icon, and with no line on
                    // standard input it closes as cancelled.
                    Assert.Contains("[FILE LOAD ERROR] (player 1, Warning)", output.ToString());
                    Assert.True(play.Get<bool>("Press_Start"));
                    Assert.False(play.Get<bool>("DataLoaded"));
                    Assert.Equal(0, play.Get<int>("VictoryPoints"));
                    Assert.Equal(new team_stats().Life, play.Get<team_stats>("Team_Stats").My_Life);
                })
                .Run();
            Console.SetOut(stdout);
        }

        [Fact]
        public void A_Save_That_Cannot_Be_Written_Gives_File_Save_Error()
        {
            var play = new Play(trial: false);
            play.To_Menu().Choose(2).Shown("Stats")
                .Do(() =>
                {
                    play.Set("VictoryPoints", 10000);
                    // A folder placed where the save file goes makes the next write of the save
                    // fail. A and Back on the Stats screen are expected to lead to that write.
                    File.Delete(play.Save_File);
                    Directory.CreateDirectory(play.Save_File);
                })
                .Press(Buttons.A).Press(Buttons.Back)
                .Until(() => play.Error.Title == "FILE SAVE ERROR")
                .Box_Closed().Shown("Title")
                .Run();
        }
    }
}
