// STAND-IN for XNA 3.1's Gamer Services (Microsoft.Xna.Framework.GamerServices), which only an Xbox 360
// or the XNA runtime has and MonoGame does not. Only the members Hockey Fights calls are here.
// - Billing answers unpaid: IsTrialMode stays true unless a test's own call sets SimulateTrialMode to false;
//   ShowMarketplace buys nothing.
// - Sign-in: every pad has a signed-in local profile, never signed in to LIVE.
// - Message boxes are printed to the console and answered by a line on standard input: the button's number,
//   anything else (or end of input) cancels (null).
// - The storage device selector hands over a StorageDevice at once (stubs/Storage.cs).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { None, Error, Warning, Alert }

    /// <summary>Stands in for the Gamer Services runtime; on this machine it also plugs in the controller stand-in.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }

        public override void Initialize()
        {
            Hockey_Fights.Controllers.Attach();
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            Hockey_Fights.Controllers.Update();
            base.Update(gameTime);
        }
    }

    public static class Guide
    {
        static Task<string> Message_Box;
        static int Message_Box_Buttons;

        /// <summary>True until a test sets it to false: nothing here can buy the game.</summary>
        public static bool SimulateTrialMode = true;

        /// <summary>
        /// Here this only mirrors SimulateTrialMode; XNA's reflects whether the game is bought.
        /// </summary>
        public static bool IsTrialMode { get { return SimulateTrialMode; } }

        /// <summary>True while a message box waits for its answer.</summary>
        public static bool IsVisible { get { return Message_Box != null && !Message_Box.IsCompleted; } }

        /// <summary>
        /// The callback is ignored here, unlike XNA, which calls it when the box closes.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            if (IsVisible) throw new InvalidOperationException("A message box is already shown.");
            Console.WriteLine("[" + title + "] (player " + ((int)player + 1) + ", " + icon + ")");
            Console.WriteLine(text);
            int n = 0;
            foreach (string button in buttons) Console.WriteLine("  " + n++ + ") " + button);
            Message_Box_Buttons = n;
            Console.WriteLine("Answer with a button's number:");
            Message_Box = Task.Run(() => Console.In.ReadLine());
            return Message_Box;
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            int button;
            if (int.TryParse(((Task<string>)result).Result, out button) && button >= 0 && button < Message_Box_Buttons) return button;
            return null;
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("[Marketplace] player " + ((int)player + 1) + ": no purchase can be made here.");
        }

        /// <summary>
        /// Does nothing here; XNA shows the sign-in pane.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly) { }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Task.FromResult(new StorageDevice());
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get { return false; } }
    }

    public class SignedInGamer
    {
        public string Gamertag;
        public bool IsSignedInToLive { get { return false; } }
        public GamerPrivileges Privileges = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index] { get { return new SignedInGamer { Gamertag = "Player " + ((int)index + 1) }; } }
    }

    public static class Gamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }
}
