/*
 * Drives a Play instance until the Splash state and then Title, checking that Splash was seen and
 * Press_Start holds.
 */
using Xunit;

namespace Hockey_Fights.Tests
{
    public class Start
    {
        [Fact]
        public void Loads_Then_Splash_Then_Title_With_Press_Start()
        {
            var play = new Play();
            bool splash = false;
            // The assignment sits after && so it runs only when the state is Splash.
            play.Until(() => play.State == "Splash" && (splash = true))
                .Until(() => play.State == "Title")
                .Check(() => { Assert.True(splash); Assert.True(play.Get<bool>("Press_Start")); })
                .Run();
        }
    }
}
