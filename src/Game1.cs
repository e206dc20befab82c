/*
 * Runs a hockey fighting game on a 1280×720 back buffer, driven by the `state` enum. Each frame,
 * `Update` waits while an error, the Guide, a pending save or a screen fade is in progress.
 * Otherwise it checks the profile and trial mode and hands control to one navigation method for
 * the current state. `Draw` picks the matching draw method, then adds saving and loading bars and
 * a black fade box on top. The `Load` state loads every font and texture, then calls `Init_Game`
 * and fades to the splash screen. `Init_Select_Teams`, `Init_Team_Stats` and `Init_Level` prepare
 * a match through the shared `Team`, `Team_Stats` and `OpponentAi` fields.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Storage;
using System.IO;

namespace Hockey_Fights
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        // screen, the back buffer the constructor sets
        const int WIDTH = 1280;
        const int HEIGHT = 720;
        /// <summary>
        /// Screen centre, used as the position of the centred LOADING and SAVING text and the save
        /// bar, which sit at 640,360.
        /// </summary>
        const int HALF_WIDTH = WIDTH / 2;
        const int HALF_HEIGHT = HEIGHT / 2;

        GamePadState Control;

        /// <summary>
        /// `Update` and `Draw` each test the values in turn, and anything not matched falls through
        /// to `Play_Nav` and `Play_Draw`. So `Play` has no explicit test of its own.
        /// </summary>
        enum state { Load, Splash, Title, Play, Select_Teams, MIROVIA, Stats, Win, Help };
        /// <summary>
        /// Starting in `Load` makes the first frames go through `Load()`, with `Draw` showing only
        /// the LOADING text.
        /// </summary>
        state State = state.Load;
        state TargetState;

        SpriteFont Font;
        SpriteFont Font_Large;
        SpriteFont Font_Menu;

        /// <summary>
        /// While `Error.Show` is true, `Update` calls `Error_Show` and skips all navigation.
        /// `Error.No_Load` separately suppresses the loading bar in `Draw`.
        /// </summary>
        error Error = new error();

        /// <summary>
        /// `Draw` shows the LOADING bar only when `Signed_In` is true, `DataLoaded` is false,
        /// `Press_Start` is false and `Error.No_Load` is false.
        /// </summary>
        bool DataLoaded;
        bool Signed_In;

        // save/load
        ZoomScreen MIROVIA = new ZoomScreen();
        /// <summary>
        /// Gates both the SAVING and LOADING overlays in `Draw`; when false, neither is drawn
        /// whatever the other flags say.
        /// </summary>
        bool Uses_Data = true;
        StorageDevice storagedevice;
        IAsyncResult iasyncresult;
        FileStream filestream;
        StorageContainer container;
        SaveGameData savegamedata = new SaveGameData();
        bool StorageDeviceSelected = false;
        string File_Name = "Hockey_Fights_Save";
        /// <summary>
        /// Frame countdown for a save. `Update` decrements it each frame and calls `SaveData` only
        /// when it reads 1. Navigation is skipped while it is above zero. Example with 3: frame one
        /// goes 3 to 2, frame two goes 2 to 1, and frame three saves and goes to 0. `Draw`
        /// therefore shows SAVING for two frames before the save runs.
        /// </summary>
        int SaveGameRequested;

        // strings
        string Primary_Player_Name;

        // audio
        AudioCategory Volume_Music;
        AudioCategory Volume_Cheer;
        AudioCategory Volume_Ambient;
        AudioCategory Volume_Stomp;
        AudioEngine MyAudioEngine;
        WaveBank MyWaveBank;
        SoundBank MySoundBank;
        Cue Ambient;
        Cue Cheer;
        Cue Stomp;
        Cue Chant;
        Cue Music_Title;
        Cue Music_Game;

        // images
        Texture2D[] image_covers = new Texture2D[25];
        Texture2D image_title;
        Texture2D image_help1;
        Texture2D image_help2;
        Texture2D image_box;
        Texture2D image_control_lb;
        Texture2D image_mirovia_bar;
        Texture2D image_mirovia_back;
        Texture2D image_mirovia_arrow;
        Texture2D image_mirovia_controls;
        Texture2D image_mirovia_logo;
        Texture2D image_mirovia_coin;
        Texture2D image_control_a;
        Texture2D image_control_b;
        Texture2D image_control_x;
        Texture2D image_control_y;
        Texture2D image_control_back;
        Texture2D image_menu_pointer;

        // variables
        bool Back_Pressed;
        bool Start_Pressed = false;
        bool[] Start_Pressed_All = new bool[4];
        bool LB_Pressed;
        bool A_Pressed;
        bool B_Pressed;
        bool X_Pressed;
        bool Y_Pressed;
        bool Move_Pressed;
        bool Pause;
        bool Guide_Paused;
        int Primary_Pad;

        // options
        bool Press_Start = true;
        bool Music_Is_On = true;

        // start
        int Fade;
        int FadeTarget;
        string[] Titles = { "A Killer's Dream", "Crisis Nuclear Holocaust", "Mirror", "Advanced Rock Paper Scissors", "Arrow Run", "Bed Time Nursery Rhymes", "Blow", "Cassie's Corner", "Drop Zone", "Head Shot", "Head Shot 2", "Johnny's Minefield", "Johnny's Skydiving Lessons", "Reef Rave", "The Drinking Game", "The Headsman", "Wacky Water Fun", "War: The Card Game Advanced", "Who Did I Date Last Night?", "Don't Be Nervous Talking To Girls", "Hotel Danger", "Boom Chick Chick", "Mind Warp", "Murder On Snake Road", "Hockey Fights" };
        /// <summary>
        /// Number of `Update` calls spent in `Load` before content is loaded. From 3 it goes to 2,
        /// then 1, then 0, so loading happens on the third call while LOADING is on screen.
        /// </summary>
        int Load_Wait = 3;

        // splash
        int Splash_Counter;

        // title
        int Menu_Selection;
        /// <summary>
        /// `Menu_Selection` indexes this list, and `Init_Title` resets the selection to the first
        /// item.
        /// </summary>
        string[] Menu_Items = { "Single Player", "Player 2 press [START]", "Spend Victory Points", "How To Play", "Music", "Bramblewick Studio", "Unlock Full Game" };

        float Pulse;
        /// <summary>
        /// Spin angle for the coin. `Update` adds 1 each frame in `Splash` or `MIROVIA` and resets
        /// it to 0 on reaching 360. The equality test is hit exactly because the value starts at 0
        /// and only gains whole steps here.
        /// </summary>
        float Coin;

        Color Text_Color = Color.White;

        // teams
        Fighter[] Team = new Fighter[4];
        combo Combo = new combo();

        /// <summary>
        /// `Blood` and `Star` stay null until `Init_Title` or `Init_Level` creates new lists.
        /// `Text` exists from construction.
        /// </summary>
        List<blood> Blood;
        List<StarEffect> Star;
        List<ScreenText> Text = new List<ScreenText>();

        // misc
        int Break_Out_Max = 18;

        // message
        message Message;

        // teams
        bool Teams_Selected;

        // intro
        float Intro_Counter_Max = 15;
        bool Draw_Team0_First;
        float Intro_Counter;
        int Intro_Stage;

        // main
        bool Crowd;
        int Crowd_Counter;
        int Crowd_Counter_Max;
        int RND;
        bool Match_Over;
        bool Victory;
        int VictoryPoints;
        /// <summary>
        /// `Init_Level` copies `VictoryPoints` here, so each match starts with the target equal to
        /// the current points.
        /// </summary>
        int VP_Target;
        int Stat_Team;
        int Stat_Selection;
        int Price;
        int A_Counter;

        // crowd
        int Crowd_Fade;
        int Crowd_Fade_Target;
        /// <summary>
        /// Splits crowd volume between two categories: Ambient gets 1 - `Cross_Fade` and Cheer gets
        /// `Cross_Fade`. At 0 only ambient is heard; at 0.25 ambient plays at 0.75 and cheer at
        /// 0.25.
        /// </summary>
        float Cross_Fade;
        float Cross_Fade_Target;
        float Stomp_Volume;

        // images
        Texture2D[] image_preview = new Texture2D[8];
        Texture2D[] image_logo = new Texture2D[8];
        Texture2D image_back0;
        Texture2D image_back1;
        Texture2D image_team_bar;
        Texture2D image_gamepad;
        Texture2D image_gamepad_ai;
        Texture2D image_gloves;
        Texture2D image_vs;
        Texture2D image_lightning;
        Texture2D image_curtain;
        Texture2D image_face;
        Texture2D image_tooth;
        Texture2D image_face_back;
        Texture2D image_hair;
        /// <summary>
        /// Eight teams by 35 animation frames, loaded from "teams/team{k}/frame{j}". `Init_Level`
        /// uses the width of [0,0] to place both fighters just off screen.
        /// </summary>
        Texture2D[,] image_frame = new Texture2D[8, 35];
        Texture2D image_menu_back;
        Texture2D image_bar;
        Texture2D image_controls;
        Texture2D image_a;
        Texture2D image_bolt;
        Texture2D image_cup;
        Texture2D image_blood;
        Texture2D image_bang;
        Texture2D image_x;
        Texture2D image_hf_big;
        Texture2D image_round_off;
        Texture2D image_round_on;
        Texture2D image_lock;

        // wait
        int Old_Team;

        // screen shake
        Vector2 Shake;
        float ROT;

        // misc
        int Fireworks;

        // Title - Start was pressed
        float Title_Scale;
        int Title_Shake;

        // Buy Full Game
        PlayerIndex Marketplace_Player;
        /// <summary>
        /// When set, the next `Update` frame with no fade clears it, sets `Bought_From_Play` and
        /// opens the marketplace for `Marketplace_Player`. `Update` clears `Bought_From_Play` on
        /// any frame where the Guide is not visible.
        /// </summary>
        bool Marketplace_Waiting;
        bool Displayed_Offer;
        bool Showed_Jersey;
        bool Showed_Energy;
        bool Help_Page_1 = false;

        // stats
        frame_stats Frame_Stats = new frame_stats();

        // data
        bool I_Bought_The_Game;

        // variables
        bool Rematch;
        bool Bought_From_Play;
        bool Use_Original_Stats;
        bool Use_Star_Stats;
        bool Stat_Changed;
        bool Beat_Game;
        /// <summary>
        /// Per-team stat arrays indexed by `Fighter.Number` (0–7), in three sets: default, "My_"
        /// and "Star_". `Init_Team_Stats` chooses between them.
        /// </summary>
        team_stats Team_Stats = new team_stats();

        // jersey
        int Round;



        /// <summary>
        /// Holds the opponent order (`Opponents`), the current position in it (`Opponent`) and the
        /// jersey counters set in `Init_Select_Teams`.
        /// </summary>
        OpponentAI OpponentAi = new OpponentAI();
        
        /// <summary>
        /// Requests the 1280×720 back buffer, points content loading at "Content" and adds the
        /// `GamerServicesComponent`, which the `Guide` calls in `Update` and `Init_Game` depend on.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            
            // Display Resolution
            graphics.PreferredBackBufferWidth = WIDTH;
            graphics.PreferredBackBufferHeight = HEIGHT;

            Content.RootDirectory = "Content";

            Components.Add(new GamerServicesComponent(this));
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Init Audio
            MyAudioEngine = new AudioEngine(@"Content\audio.xgs");
            MyWaveBank = new WaveBank(MyAudioEngine, @"Content\Wave Bank.xwb");
            MySoundBank = new SoundBank(MyAudioEngine, @"Content\Sound Bank.xsb");
            Volume_Music = MyAudioEngine.GetCategory("Music");
            Volume_Ambient = MyAudioEngine.GetCategory("Ambient");
            Volume_Cheer = MyAudioEngine.GetCategory("Cheer");
            Volume_Stomp = MyAudioEngine.GetCategory("Stomp");
            Ambient = MySoundBank.GetCue("crowd_ambient");
            Cheer = MySoundBank.GetCue("crowd_cheer");
            Stomp = MySoundBank.GetCue("crowd_stomp");
            Chant = MySoundBank.GetCue("crowd_chant");
            Music_Title = MySoundBank.GetCue("track0");
            Music_Game = MySoundBank.GetCue("track1");
            // Title music starts here, before any textures exist, so it plays through `Load` and
            // the splash.
            Music_Title.Play();

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Only the base font is loaded at this point, because `Draw` needs it for the LOADING
            // text in the `Load` state. Everything else waits for `Load()`.
            Font = Content.Load<SpriteFont>("Font");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // `Error.Show` is read again on the next line, so if `Error_Show` clears it, normal
            // processing resumes in the same frame.
            if (Error.Show) Error_Show();
            if (!Error.Show)
                // Guide
                if (!Guide.IsVisible)
                {
                    // save
                    if (SaveGameRequested > 0)
                    {
                        // Only the last counted frame performs the save, so the SAVING overlay has
                        // already been drawn at least once by then.
                        if (SaveGameRequested == 1) SaveData();
                        SaveGameRequested--;
                    }
                    // not saving
                    else
                    {
                        // No input is handled while a fade is running or pending, which keeps a
                        // state change from being triggered twice mid-fade.
                        if (Fade == 0 && FadeTarget == 0)
                        {
                            if (Marketplace_Waiting)
                            {
                                Marketplace_Waiting = false;
                                Bought_From_Play = true;
                                Guide.ShowMarketplace(Marketplace_Player);
                            }
                            // Profile and trial checks run on every active frame before the
                            // state's own navigation.
                            Check_Profile();
                            Check_Trial_Mode();
                            if (State == state.Load) Load();
                            else
                                if (State == state.Splash) Splash_Nav();
                                else
                                    if (State == state.Title) Title_Nav();
                                    else
                                        if (State == state.Select_Teams) Select_Teams();
                                        else
                                            if (State == state.MIROVIA) MIROVIA_Nav();
                                            else
                                                if (State == state.Stats) Stats_Nav();
                                                else
                                                    if (State == state.Win) Win_Nav();
                                                    else
                                                        if (State == state.Help) Help_Nav();
                                                        else Play_Nav();
                        }
                    }
                }

            // coin spin
            if (State == state.Splash || State == state.MIROVIA)
            {
                // Advances the coin by one step and wraps it from 360 back to 0.
                Coin += 1;
                if (Coin == 360) Coin = 0;
            }

            // pause if guide is shown
            if (Guide.IsVisible && State == state.Play && !Pause)
            {
                // `Guide_Paused` records that this pause came from the Guide, so the line below
                // only unpauses games the Guide paused, not ones the player paused.
                Guide_Paused = true;
                Pause_Game();
            }

            if (!Guide.IsVisible && State == state.Play && Pause && Guide_Paused) UnPause_Game();

            // stop flag
            if (!Guide.IsVisible) Bought_From_Play = false;

            // XACT needs `AudioEngine.Update` every frame for cue playback and category volume
            // changes to take effect.
            MyAudioEngine.Update();
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied); // XNA 3.1's SpriteBatch blends without premultiplied alpha


            // check state and do something
            if (State == state.Load) spriteBatch.DrawString(Font, "LOADING", new Vector2(HALF_WIDTH, HALF_HEIGHT), Text_Color, 0f, new Vector2(Font.MeasureString("LOADING").X / 2, Font.MeasureString("0").Y / 2), 0.75f, 0, 0);
            else
                if (State == state.Splash) Splash_Draw();
                else
                    if (State == state.Title) Title_Draw();
                    else
                        if (State == state.Select_Teams) Draw_Select_Teams();
                        else
                            if (State == state.MIROVIA) MIROVIA_Draw();
                            else
                                if (State == state.Stats) Stats_Draw();
                                else
                                    if (State == state.Win) Win_Draw();
                                    else
                                        if (State == state.Help) Help_Draw();
                                        else Play_Draw();

            // if data is being used
            if (Uses_Data)
            {
                // if saving draw
                if (SaveGameRequested > 0)
                {
                    // The bar's origin is half its own size, so it is centred on the screen with
                    // the text over it.
                    spriteBatch.Draw(image_mirovia_bar, new Vector2(HALF_WIDTH, HALF_HEIGHT), null, Color.White, 0f, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1f, 0, 0);
                    spriteBatch.DrawString(Font, "SAVING", new Vector2(HALF_WIDTH, HALF_HEIGHT), Color.White, 0f, new Vector2(Font.MeasureString("SAVING").X / 2, Font.MeasureString("0").Y / 2), 1f, 0, 0);
                }
                // if loading draw
                if (Signed_In && !Press_Start && !DataLoaded && !Error.No_Load)
                {
                    spriteBatch.Draw(image_mirovia_bar, new Vector2(HALF_WIDTH, HALF_HEIGHT), null, Color.White, 0f, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1f, 0, 0);
                    spriteBatch.DrawString(Font, "LOADING", new Vector2(HALF_WIDTH, HALF_HEIGHT), Color.White, 0f, new Vector2(Font.MeasureString("LOADING").X / 2, Font.MeasureString("0").Y / 2), 1f, 0, 0);
                }
            }

            // The fade box is drawn last so it darkens everything, including the saving and
            // loading overlays.
            FadeScreen();


            if (Fade > 0) spriteBatch.Draw(image_box, new Rectangle(0, 0, WIDTH, HEIGHT), new Color((byte)0, (byte)0, (byte)0, (byte)Fade));

            spriteBatch.End();
            base.Draw(gameTime);
        }


        // *****************************
        // ***                       ***
        // ***    NAVIGATION STUFF   ***
        // ***                       ***
        // *****************************



        // Load

        void Load()
        {
            // Counts down one step per call; the content below loads on the call that reaches 0.
            if (Load_Wait > 0) Load_Wait--;
            if (Load_Wait == 0)
            {
                // All fonts and textures load in this single frame.
                Font_Menu = Content.Load<SpriteFont>("Font_Menu");
                Font_Large = Content.Load<SpriteFont>("Font_Large");
                image_title = Content.Load<Texture2D>("title");
                image_help2 = Content.Load<Texture2D>("help2");
                image_help1 = Content.Load<Texture2D>("help1");
                image_box = Content.Load<Texture2D>("box");
                image_control_a = Content.Load<Texture2D>("control_a");
                image_control_b = Content.Load<Texture2D>("control_b");
                image_control_x = Content.Load<Texture2D>("control_x");
                image_control_y = Content.Load<Texture2D>("control_y");
                image_control_lb = Content.Load<Texture2D>("control_lb");
                image_control_back = Content.Load<Texture2D>("back");
                image_menu_pointer = Content.Load<Texture2D>("menu_pointer");

                image_mirovia_bar = Content.Load<Texture2D>("MIROVIA/mirovia_bar");
                image_mirovia_back = Content.Load<Texture2D>("MIROVIA/mirovia_back");
                image_mirovia_arrow = Content.Load<Texture2D>("MIROVIA/mirovia_arrow");
                image_mirovia_controls = Content.Load<Texture2D>("MIROVIA/mirovia_controls");
                image_mirovia_coin = Content.Load<Texture2D>("MIROVIA/mirovia_coin");
                image_mirovia_logo = Content.Load<Texture2D>("MIROVIA/mirovia_logo");

                image_lock = Content.Load<Texture2D>("lock");
                image_round_on = Content.Load<Texture2D>("round_on");
                image_round_off = Content.Load<Texture2D>("round_off");
                image_x = Content.Load<Texture2D>("x");

                image_bang = Content.Load<Texture2D>("bang");
                image_blood = Content.Load<Texture2D>("blood");
                image_hf_big = Content.Load<Texture2D>("hf_big");
                image_cup = Content.Load<Texture2D>("cup");
                image_bolt = Content.Load<Texture2D>("bolt");
                image_a = Content.Load<Texture2D>("a");
                image_controls = Content.Load<Texture2D>("controls");
                image_bar = Content.Load<Texture2D>("bar");
                image_menu_back = Content.Load<Texture2D>("menu_back");
                image_hair = Content.Load<Texture2D>("hair");
                image_tooth = Content.Load<Texture2D>("tooth");
                image_face_back = Content.Load<Texture2D>("face_back");
                image_face = Content.Load<Texture2D>("face");
                image_curtain = Content.Load<Texture2D>("curtain");
                image_lightning = Content.Load<Texture2D>("lightning");
                image_vs = Content.Load<Texture2D>("vs");
                image_gloves = Content.Load<Texture2D>("gloves");
                image_team_bar = Content.Load<Texture2D>("team_bar");
                image_gamepad_ai = Content.Load<Texture2D>("gamepad_ai");
                image_gamepad = Content.Load<Texture2D>("gamepad");
                image_back0 = Content.Load<Texture2D>("back0");
                image_back1 = Content.Load<Texture2D>("back1");
                // Loop bounds come from the array lengths: 25 covers, 8 logos and 8 previews.
                for (int i = 0; i < image_covers.Length; i++)
                    image_covers[i] = Content.Load<Texture2D>("MIROVIA/cover (" + i + ")");

                for (int i = 0; i < image_logo.Length; i++)
                    image_logo[i] = Content.Load<Texture2D>("logo" + i);

                for (int i = 0; i < image_preview.Length; i++)
                    image_preview[i] = Content.Load<Texture2D>(@"preview" + i);

                // team frames
                for (int k = 0; k < 8; k++)
                    for (int j = 0; j < 35; j++)
                        image_frame[k, j] = Content.Load<Texture2D>(@"teams/team" + k + "/frame" + j);

                // Fighters and the message are created before the splash screen appears.
                Init_Game();
                FadeTo(state.Splash);
            }
        }

        // Initialization Functions

        void Init_Game()
        {
            // In trial mode the purchase flag is forced off every time the game initialises.
            if (Guide.IsTrialMode) I_Bought_The_Game = false;
            // New `Fighter` objects replace any earlier ones, dropping any stats or state they
            // held.
            Team[0] = new Fighter(); // left
            Team[1] = new Fighter(); // right
            Team[2] = new Fighter(); // left ai 
            Team[3] = new Fighter(); // right ai 
            // Creates the message with empty text, then marks it inactive so nothing is shown.
            Message = new message("", "", 0);
            Message.Active = false;
        }

        /// <summary>
        /// Switches straight to the title screen without a fade, and resets the menu, title scale,
        /// shake, stars and fireworks.
        /// </summary>
        void Init_Title()
        {
            Menu_Selection = 0;
            // The title track is restarted only when it has stopped, so returning to the title
            // does not cut it off mid-play.
            if (!Music_Title.IsPlaying) Music_Title.Play();
            Title_Scale = 30;
            Title_Shake = 0;
            Star = new List<StarEffect>();
            Fireworks = 0;
            State = state.Title;
        }

        /// <summary>
        /// Resets per-match flags, places both fighters, randomises their teeth, restarts the crowd
        /// audio and enters `Play` directly. `Life` is copied from `Life_Max`, so `Init_Team_Stats`
        /// has to run before this for the chosen team's life to apply.
        /// </summary>
        void Init_Level()
        {
            // reset variables
            Displayed_Offer = false;
            Match_Over = false;

            // not paused
            Pause = false;
            Guide_Paused = false;

            // not a victory
            Victory = false;
            VP_Target = VictoryPoints;

            // reset intro
            Intro_Stage = 0;

            // Teams Frames
            Show_Frame(0, 8);
            Show_Frame(1, 8);

            // combo
            Combo_Clear();
            
            // Team Position
            Team[0].X = 0 - image_frame[0, 0].Width / 2;
            Team[1].X = WIDTH + image_frame[0, 0].Width / 2;
            Team[0].Target_X = 590;
            Team[1].Target_X = 690;
            Team[0].Flip = SpriteEffects.None;
            // The right fighter is mirrored so the two face each other.
            Team[1].Flip = SpriteEffects.FlipHorizontally;

            // Each fighter stores the index of its opponent.
            Team[0].Other_Team = 1;
            Team[1].Other_Team = 0;

            // reset every team
            for (int i = 0; i < 2; i++)
            {
                Team[i].Y = 0;
                Team[i].Hits_InARow = 0;
                // Every match starts with `Damage` at 50 and full life.
                Team[i].Damage = 50;
                Team[i].Life = Team[i].Life_Max;

                // teeth
                Vector2 Pos = new Vector2();
                if (i == 0) Pos = new Vector2(128, 150 - image_face.Height / 2) + new Vector2(22, 57);
                else Pos = new Vector2(1152 - image_face.Width, 150 - image_face.Height / 2) + new Vector2(22, 57);
                List<Vector2> Options = new List<Vector2>();
                // Builds 12 slots: 6 columns by 2 rows of tooth-sized cells.
                for (int j = 0; j < 6; j++)
                    for (int p = 0; p < 2; p++)
                        Options.Add(new Vector2(Pos.X + j * image_tooth.Width, Pos.Y + p * image_tooth.Height));

                int k;
                // Each draw removes the chosen slot, so the 12 teeth land in 12 different slots
                // and every slot is used once.
                for (int j = 0; j < 12; j++)
                {
                    k = MyMath.GetRandomInteger(0, Options.Count - 1);
                    Team[i].Teeth[j] = Options[k];
                    Options.RemoveAt(k);
                }
            }

            // Records which team is on the right at the start of this match.
            Old_Team = Team[1].Number;

            // crowd
            Crowd_Fade = 0;
            Crowd_Fade_Target = Crowd_Fade;
            Cross_Fade = 0;
            Cross_Fade_Target = Cross_Fade;
            Volume_Ambient.SetVolume(1 - Cross_Fade);
            Volume_Cheer.SetVolume(Cross_Fade);
            Ambient.Play();
            Cheer.Play();
            Stomp_Volume = 1;
            Volume_Stomp.SetVolume(Stomp_Volume);
            Stomp.Play();

            // blood
            Blood = new List<blood>();

            // star
            Star = new List<StarEffect>();

            // Show Level
            State = state.Play;
            TargetState = state.Play;
        }

        void Init_Select_Teams()
        {
            // reset
            Teams_Selected = false;
            Intro_Counter = Intro_Counter_Max;
            Team[0].Is_Ready = false;
            Team[1].Is_Ready = false;

            // preview x positions
            Team[0].Preview_X = -image_preview[Team[0].Number].Width;
            Team[1].Preview_X = WIDTH + image_preview[Team[1].Number].Width;

            // start over!
            if (!Rematch)
            {
                Use_Original_Stats = false;
                Use_Star_Stats = false;

                Team[0].Number = 0;
                Team[1].Number = 1;

                // Opponent?
                if (!Team[1].Is_Human)
                {
                    // An AI opponent is marked ready immediately, so only the human side has to
                    // confirm.
                    Team[1].Is_Ready = true;

                    // make a list of teams to play
                    if (!Guide.IsTrialMode)
                    {
                        // no repeats - random
                        List<int> List = new List<int>();
                        List.Add(0);
                        List.Add(1);
                        List.Add(2);
                        List.Add(3);
                        List.Add(4);
                        List.Add(5);
                        List.Add(6);
                        List.Add(7);
                        for (int i = 0; i < 8; i++)
                        {
                            int n = MyMath.GetRandomInteger(0, List.Count - 1);
                            OpponentAi.Opponents[i] = List[n];
                            List.RemoveAt(n);
                        }
                    }
                    // mini list
                    else OpponentAi.Opponents = new int []{ 2, 3, 4, 5, 6, 7, 0, 1 };
                    // The first fight is against the first entry in the opponent list.
                    OpponentAi.Opponent = 0;
                    Team[1].Number = OpponentAi.Opponents[OpponentAi.Opponent];

                    // jersey break out
                    OpponentAi.Jersey_Max = (int)(MathHelper.Lerp(60, 180, (float)MyMath.GetRandomDouble()) / Break_Out_Max);
                    OpponentAi.Jersey = OpponentAi.Jersey_Max;
                }

            }
            Rematch = false;
        }

        /// <summary>
        /// Copies life, damage cap, damage gain, speed and jersey from `Team_Stats` into both
        /// fighters, indexed by team number. With `Use_Original_Stats`, both sides get the default
        /// set. Otherwise the left side gets the "My_" set, a human right side also gets "My_", and
        /// an AI right side gets "Star_" or the default set. For example, single player without
        /// star stats gives the left team "My_" and the AI the default set.
        /// </summary>
        void Init_Team_Stats()
        {
            // set team left
            if (Use_Original_Stats)
            {
                Team[0].Life_Max = Team_Stats.Life[Team[0].Number];
                Team[0].Damage_Max = Team_Stats.Damage_Max[Team[0].Number];
                Team[0].Damage_Gain = Team_Stats.Damage_Gain[Team[0].Number];
                Team[0].Speed = Team_Stats.Speed[Team[0].Number];
                Team[0].Jersey = Team_Stats.Jersey[Team[0].Number];

                Team[1].Life_Max = Team_Stats.Life[Team[1].Number];
                Team[1].Damage_Max = Team_Stats.Damage_Max[Team[1].Number];
                Team[1].Damage_Gain = Team_Stats.Damage_Gain[Team[1].Number];
                Team[1].Speed = Team_Stats.Speed[Team[1].Number];
                Team[1].Jersey = Team_Stats.Jersey[Team[1].Number];
            }
            // own stats
            else
            {
                Team[0].Life_Max = Team_Stats.My_Life[Team[0].Number];
                Team[0].Damage_Max = Team_Stats.My_Damage_Max[Team[0].Number];
                Team[0].Damage_Gain = Team_Stats.My_Damage_Gain[Team[0].Number];
                Team[0].Speed = Team_Stats.My_Speed[Team[0].Number];
                Team[0].Jersey = Team_Stats.My_Jersey[Team[0].Number];

                // right team stats only for human opponent
                if (Team[1].Is_Human)
                {
                    Team[1].Life_Max = Team_Stats.My_Life[Team[1].Number];
                    Team[1].Damage_Max = Team_Stats.My_Damage_Max[Team[1].Number];
                    Team[1].Damage_Gain = Team_Stats.My_Damage_Gain[Team[1].Number];
                    Team[1].Speed = Team_Stats.My_Speed[Team[1].Number];
                    Team[1].Jersey = Team_Stats.My_Jersey[Team[1].Number];
                }
                else
                {
                    // ai - star
                    if (Use_Star_Stats)
                    {
                        Team[1].Life_Max = Team_Stats.Star_Life[Team[1].Number];
                        Team[1].Damage_Max = Team_Stats.Star_Damage_Max[Team[1].Number];
                        Team[1].Damage_Gain = Team_Stats.Star_Damage_Gain[Team[1].Number];
                        Team[1].Speed = Team_Stats.Star_Speed[Team[1].Number];
                        Team[1].Jersey = Team_Stats.Star_Jersey[Team[1].Number];
                    }
                    // ai - default
                    else
                    {
                        Team[1].Life_Max = Team_Stats.Life[Team[1].Number];
                        Team[1].Damage_Max = Team_Stats.Damage_Max[Team[1].Number];
                        Team[1].Damage_Gain = Team_Stats.Damage_Gain[Team[1].Number];
                        Team[1].Speed = Team_Stats.Speed[Team[1].Number];
                        Team[1].Jersey = Team_Stats.Jersey[Team[1].Number];
                    }
                }
            }
        }
    }
}
