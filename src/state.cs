/*
 * Lists the game screens; FadeScreen assigns one to State when a fade completes.
 */
namespace Hockey_Fights
{
    enum state
    {
        Load,
        Title,
        Play,
        Help,
        SDG,
        Splash,
        Select_Teams,
        Stats,
        Win
    };
}
