// Runs the game as Program.Main does, with a component that scripts pad presses and checks frame by frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Hockey_Fights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hockey_Fights.Tests
{
    /// <summary>
    /// Steps run in order, one per frame. A step that returns false is tried again on the next
    /// frame, so the script only moves on once each condition holds.
    /// </summary>
    class Play : GameComponent
    {
        public readonly Game1 Game1;
        readonly List<Func<bool>> Steps = new List<Func<bool>>();
        /// <summary>
        /// Every game that has run stays referenced here until the process ends.
        /// </summary>
        static readonly List<Game1> Finished = new List<Game1>();
        /// <summary>
        /// Exit_Step stays -1 unless Exits_On marks the press that is expected to end the game.
        /// </summary>
        int Step, Frames, Frame_Limit, Exit_Step = -1;
        string Failure;

        public Play(bool trial = true, string answers = "", int frame_limit = 6000) : base(new Game1())
        {
            Game1 = (Game1)Game;
            Frame_Limit = frame_limit;
            // Guide, Console, StorageDevice and Controllers are shared by the whole process, so
            // each Play sets them afresh and tests run one at a time.
            Guide.SimulateTrialMode = trial;
            // The answers string becomes console input, one line per answer. An empty string
            // supplies none.
            Console.SetIn(new StringReader(answers));
            // Each Play gets a new temp folder, so saves never carry over between tests. Run
            // deletes it.
            StorageDevice.SavedGamesFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hf_test_" + Guid.NewGuid())).FullName;
            // Without a fixed step, Update runs once per loop pass, so Wait counts and Frame_Limit
            // are in frames, not time.
            Game1.IsFixedTimeStep = false;
            Game1.Components.Add(this);
        }

        public string Save_File { get { return Path.Combine(StorageDevice.SavedGamesFolder, "Hockey_Fights_Save", "Hockey_Fights_Save.sav"); } }

        // reads and writes Game1's private fields
        public T Get<T>(string name) { return (T)Field(name).GetValue(Game1); }
        /// <summary>
        /// GetField returns null for a misspelled name. The throw that follows inside a step is
        /// caught in Update and reported as that step's failure.
        /// </summary>
        public void Set(string name, object value) { Field(name).SetValue(Game1, value); }
        public string State { get { return Field("State").GetValue(Game1).ToString(); } }
        public Fighter Team(int i) { return Get<Fighter[]>("Team")[i]; }
        public error Error { get { return Get<error>("Error"); } }
        public OpponentAI OpponentAi { get { return Get<OpponentAI>("OpponentAi"); } }
        public object Call(string name, params object[] args) { return typeof(Game1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game1, args); }
        FieldInfo Field(string name) { return typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance); }

        public Play Until(Func<bool> condition) { Steps.Add(condition); return this; }
        public Play Do(Action action) { Steps.Add(() => { action(); return true; }); return this; }
        /// <summary>
        /// Each Wait call captures its own counter, so Wait(4) passes on its fourth frame, even
        /// when the chain reuses Wait.
        /// </summary>
        public Play Wait(int frames) { int n = 0; Steps.Add(() => ++n >= frames); return this; }
        public Play Check(Action assertions) { return Do(assertions); }
        /// <summary>The press ends the game.</summary>
        public Play Exits_On(Buttons buttons) { Exit_Step = Steps.Count; Press(buttons); Steps.Add(() => false); return this; }

        /// <summary>Waits until a screen is shown, faded in and not saving.</summary>
        public Play Shown(string state) { return Until(() => State == state && Get<int>("Fade") == 0 && Get<int>("SaveGameRequested") == 0); }

        /// <summary>Waits until the game's message box is answered and gone.</summary>
        public Play Box_Closed() { return Until(() => !Error.Show && !Guide.IsVisible); }

        /// <summary>Holds buttons on a pad for a few frames, then lets go and waits a few more.</summary>
        public Play Press(Buttons buttons, PlayerIndex pad = PlayerIndex.One)
        {
            // Four frames held, then four released, so the game sees both the press and the
            // release.
            return Do(() => Controllers.Hold(pad, buttons)).Wait(4).Do(() => Controllers.Release(pad, buttons)).Wait(4);
        }

        /// <summary>Presses a button again and again until something is seen.</summary>
        public Play Press_Until(Buttons buttons, Func<bool> seen, PlayerIndex pad = PlayerIndex.One)
        {
            int n = 0;
            return Until(() =>
            {
                // Let go before finishing, so the button is not still held in the next step.
                if (seen()) { Controllers.Release(pad, buttons); return true; }
                // Held on frames 0 to 3 of every 8 and released on 4 to 7, so each cycle is a
                // fresh press.
                if (n % 8 == 0) Controllers.Hold(pad, buttons);
                if (n % 8 == 4) Controllers.Release(pad, buttons);
                n++;
                return false;
            });
        }

        /// <summary>From the menu's Single Player to the fight with Killers, after FIGHT!</summary>
        public Play To_Fight()
        {
            return Choose(0).Shown("Select_Teams")
                   .Press(Buttons.A).Until(() => Get<bool>("Teams_Selected") && Get<float>("Intro_Counter") == 0)
                   .Press(Buttons.A).Until(() => State == "Play" && Get<int>("Intro_Stage") == 2);
        }

        /// <summary>Knocks the CPU out with one punch (its Life set to 1), then waits for the victory pose.</summary>
        public Play Knock_Out()
        {
            // The player's own Life is refilled so the CPU cannot win the round first.
            return Do(() => { Team(1).Life = 1; Team(0).Life = Team(0).Life_Max; })
                   .Press_Until(Buttons.X, () => Get<bool>("Victory")).Until(() => Team(0).Frame == 7);
        }

        /// <summary>From the start to the main menu: Start on pad One.</summary>
        public Play To_Menu()
        {
            // Waits until the save has loaded and finished writing, so later menu steps do not
            // race it.
            return Shown("Title").Press(Buttons.Start).Until(() => Get<bool>("DataLoaded") && Get<int>("SaveGameRequested") == 0);
        }

        /// <summary>Presses down on the menu until it reaches an item, then A.</summary>
        public Play Choose(int item)
        {
            // The extra wait lets the selection settle before A.
            return Press_Until(Buttons.DPadDown, () => Get<int>("Menu_Selection") == item).Wait(4).Press(Buttons.A);
        }

        public override void Update(GameTime gameTime)
        {
            // Frame_Limit covers the whole script, not each step, which is why longer scripts
            // raise it.
            if (++Frames > Frame_Limit) Failure = "no progress past step " + Step + " in " + Frame_Limit + " frames (state " + State + ")";
            else if (Step < Steps.Count)
            {
                // At most one step per frame. Any exception, failed assertions included, ends the
                // script with its step index.
                try { if (Steps[Step]()) Step++; }
                catch (Exception e) { Failure = "step " + Step + ": " + e; }
            }
            // Exit ends Game1.Run, which hands control back to Run.
            if (Failure != null || Step == Steps.Count) Game.Exit();
        }

        /// <summary>Runs the game until the script ends, and fails with the first failure.</summary>
        public void Run()
        {
            // not disposed (SDL_Quit, then a new game's GL context crashes Mesa) and kept from the finalizers,
            // so the games of a test run share SDL and their windows
            Game1.Run();
            Finished.Add(Game1);
            Directory.Delete(StorageDevice.SavedGamesFolder, true);
            // Controllers outlives this game. Releasing every button on both pads keeps the next
            // test from seeing them held.
            Controllers.Release(PlayerIndex.One, (Buttons)~0);
            Controllers.Release(PlayerIndex.Two, (Buttons)~0);
            // The failure is checked first, because a failed step also exits early.
            Assert.True(Failure == null, Failure);
            // Without Exits_On, every step must have run. With it, the game may end at the exit
            // press or after it.
            Assert.True(Step == Steps.Count || (Exit_Step >= 0 && Step >= Exit_Step), "the game ended at step " + Step);
        }
    }
}
