/*
 * Tests of the main menu, each written as a Play script that runs frame by frame. To_Menu presses
 * Start on the title, then pad presses move through the menu and Check steps read Game1's private
 * fields by reflection. Steps run strictly in order, one condition per frame, so a Check sees the
 * game only after every earlier wait has finished. Run fails on the first failed step, or when the
 * script stalls past the frame limit.
 */
using System.IO;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Menu
    {
        [Fact]
        public void Start_Loads_The_Profile_And_Creates_The_Save_Then_Back_Leaves()
        {
            var play = new Play();
            play.To_Menu()
                .Check(() =>
                {
                    Assert.True(play.Get<bool>("Signed_In"));
                    Assert.False(play.Get<bool>("Press_Start"));
                    // The save is read back from the fresh temp folder this Play made, so these
                    // values are a new profile's defaults rather than a leftover file.
                    var save = XDocument.Load(play.Save_File).Root;
                    Assert.Equal("0", save.Element("VP").Value);
                    Assert.Equal("140", save.Element("Life").Element("int").Value);
                    Assert.Equal("false", save.Element("Beat_Game").Value);
                })
                .Press(Buttons.Back)
                .Check(() => Assert.True(play.Get<bool>("Press_Start")))
                .Exits_On(Buttons.Back)
                .Run();
        }

        [Fact]
        public void Down_Wraps_After_The_Last_Item_And_Music_Toggles()
        {
            // Choose presses down until Menu_Selection equals the item, then presses A. Item 4 is
            // expected to switch music off, and the next A turns it back on. Item 6 opens a
            // message box, which the empty standard input cancels, and from there one more down
            // wraps the selection to 0.
            var play = new Play();
            play.To_Menu()
                .Choose(4)
                .Check(() => Assert.False(play.Get<bool>("Music_Is_On")))
                .Press(Buttons.A)
                .Check(() => Assert.True(play.Get<bool>("Music_Is_On")))
                .Choose(6).Box_Closed() // Unlock Full Game: the trial's last item, the LIVE profile message
                .Press(Buttons.DPadDown)
                .Check(() => Assert.Equal(0, play.Get<int>("Menu_Selection")))
                .Run();
        }

        [Fact]
        public void How_To_Play_Flips_Its_Pages_And_B_Returns()
        {
            var play = new Play();
            play.To_Menu()
                .Choose(3)
                .Shown("Help")
                .Check(() => Assert.True(play.Get<bool>("Help_Page_1")))
                .Press(Buttons.A)
                .Check(() => Assert.False(play.Get<bool>("Help_Page_1")))
                .Press(Buttons.A)
                .Check(() => Assert.True(play.Get<bool>("Help_Page_1")))
                .Press(Buttons.B)
                .Until(() => play.State == "Title")
                .Run();
        }

        [Fact]
        public void Bramblewick_Studio_Scrolls_Zooms_And_B_Returns()
        {
            var play = new Play();
            // The first Check fills this in, and the later Until lambdas read it only after that
            // step has run.
            ZoomScreen mirovia = null;
            play.To_Menu()
                .Choose(5)
                .Shown("MIROVIA")
                .Check(() => { mirovia = play.Get<ZoomScreen>("MIROVIA"); Assert.Equal(12, mirovia.Image); })
                .Press(Buttons.DPadRight)
                .Until(() => mirovia.Move_Duration == 0)
                .Check(() => Assert.Equal(13, mirovia.Image))
                .Press(Buttons.A)
                .Until(() => mirovia.Zoom_Timer == mirovia.Zoom_Timer_Max)
                .Press(Buttons.A)
                .Until(() => mirovia.Zoom_Timer == 0)
                .Press(Buttons.B)
                .Until(() => play.State == "Title")
                .Run();
        }
    }
}
