/*
 * Runs the main menu drawing, screen fades, pause and crowd audio, queued Guide message boxes,
 * storage-device loading and saving, and periodic sign-in and trial checks for the game, and holds
 * the program entry point. Error_Call only records a message box request; Error_Show, called
 * repeatedly, opens it once the Guide is free and acts on the button pressed by matching its
 * title. Check_Profile walks sign-in, then LoadData, then device watching, one step per call,
 * using Signed_In, DataLoaded and StorageDeviceSelected as shared progress flags that the error
 * handlers clear to restart the sequence. FadeTo only sets a target; FadeScreen does the stepping
 * and the state switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Xml.Serialization;

#region Hockey Fights

namespace Hockey_Fights
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Progress written to and read from the .sav file by XmlSerializer; Save_Set fills it
        /// before writing and Load_Set copies it back into the game after reading.
        /// </summary>
        [Serializable]
        public class SaveGameData
        {
            public int VP;
            /// <summary>
            /// Per-team stat arrays, indexed the same way as the Team_Stats arrays; CreateData's
            /// defaults have eight entries each.
            /// </summary>
            public int[] Life;
            public int[] Damage_Max;
            public int[] Damage_Gain;
            public int[] Speed;
            public int[] Jersey;
            public bool Beat_Game;
        }

        #region " Draw Menu "

        /// <summary>
        /// Draws one row per visible menu item, each centred on x 640, with rows 40 pixels apart
        /// starting at y 381, so row 2 sits at y 461. Every row gets a black shadow offset one
        /// pixel up and left before the text itself, and the selected row is tinted and flanked by
        /// two pointers.
        /// </summary>
        private void Draw_Main_Menu()
        {
            string t;
            int x = 640;
            int dir_y = 40;
            int start_y = 381;

            int Menu_Count;
            float More;
            // In trial mode every item is shown. Otherwise the last item is dropped, so five
            // entries show five rows in trial mode and four in the full game.
            if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode) Menu_Count = Menu_Items.Length;
            else Menu_Count = Menu_Items.Length - 1;  //this accounts for anything added at the end of the array for trial mode menu

            #region " Menu Toggle "

            // Centres the menu background on the point (640, 496) by subtracting half its width
            // and height.
            spriteBatch.Draw(image_menu_back, new Vector2(640 - (image_menu_back.Width / 2), 496 - (image_menu_back.Height / 2)), Color.White);
            for (int i = 0; i < Menu_Count; i++)
            {
                t = Menu_Items[i];

                // The on/off suffix is appended before any measuring, so centring and pointer
                // placement use the full text, such as "Music (on)".
                if (t == "Music")
                {
                    if (Music_Is_On) t += " (on)";
                    else t += " (off)";

                    //write
                    #region " Shadow "

                    spriteBatch.DrawString(Font_Menu, t, new Vector2(x - 1, (i * dir_y) + start_y - 1), Color.Black, 0, new Vector2(Font_Menu.MeasureString(t).X * .5f, Font_Menu.MeasureString("0").Y * .5f), 1, SpriteEffects.None, 0);

                    #endregion

                    #region " Text "

                    // The origin is half the text width and half the height of "0", so each string
                    // is centred horizontally on x and every row shares the same vertical centre
                    // whatever its glyphs.
                    if (i == Menu_Selection) spriteBatch.DrawString(Font_Menu, t, new Vector2(x, (i * dir_y) + start_y), new Color(125, 215, 255), 0, new Vector2(Font_Menu.MeasureString(t).X * .5f, Font_Menu.MeasureString("0").Y * .5f), 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(Font_Menu, t, new Vector2(x, (i * dir_y) + start_y), Text_Color, 0, new Vector2(Font_Menu.MeasureString(t).X * .5f, Font_Menu.MeasureString("0").Y * .5f), 1, SpriteEffects.None, 0);

                    #endregion

                }
                else
                {
                    //write
                    #region " Shadow "

                    spriteBatch.DrawString(Font_Menu, t, new Vector2(x - 1, (i * dir_y) + start_y - 1), Color.Black, 0, new Vector2(Font_Menu.MeasureString(t).X * .5f, Font_Menu.MeasureString("0").Y * .5f), 1, SpriteEffects.None, 0);

                    #endregion

                    #region " Text "

                    if (i == Menu_Selection) spriteBatch.DrawString(Font_Menu, t, new Vector2(x, (i * dir_y) + start_y), new Color(125, 215, 255), 0, new Vector2(Font_Menu.MeasureString(t).X * .5f, Font_Menu.MeasureString("0").Y * .5f), 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(Font_Menu, t, new Vector2(x, (i * dir_y) + start_y), Text_Color, 0, new Vector2(Font_Menu.MeasureString(t).X * .5f, Font_Menu.MeasureString("0").Y * .5f), 1, SpriteEffects.None, 0);

                    #endregion

                }

                // Pointers are drawn only for the selected row.
                if (i == Menu_Selection)
                {
                    //write
                    #region " Pointers "

                    #region " Text "

                    More = Font_Menu.MeasureString(t).X * .5f + 15 - (float)(Math.Sin(Pulse));
                    // The pointer sits half the text width plus 15, minus sin(Pulse), from the
                    // centre, so it stays 14 to 16 pixels beyond the text edge and moves as Pulse
                    // changes. It is drawn 5 pixels above the row's centre.
                    spriteBatch.Draw(image_menu_pointer, new Vector2((640 - More), (i * dir_y) + start_y - 5), null, Color.White, 0, new Vector2(image_menu_pointer.Width / 2, image_menu_pointer.Height / 2), 1, SpriteEffects.None, 0);

                    More = Font_Menu.MeasureString(t).X * .5f + 15 - (float)(Math.Sin(Pulse));
                    // The right-hand pointer uses the same offset, mirrored with FlipHorizontally
                    // so it faces the text.
                    spriteBatch.Draw(image_menu_pointer, new Vector2((640 + More), (i * dir_y) + start_y - 5), null, Color.White, 0, new Vector2(image_menu_pointer.Width / 2, image_menu_pointer.Height / 2), 1, SpriteEffects.FlipHorizontally, 0);

                    #endregion

                    #endregion

                }                               
            }
            
            #endregion

        }

        #endregion

        #region " Methods "

        #region " Fading "

        /// <summary>
        /// Only sets the target state and starts a fade up to 255; FadeScreen performs the switch
        /// once the fade is complete.
        /// </summary>
        private void FadeTo(state next_state)
        {
            TargetState = next_state;
            FadeTarget = 255;
        }

        /// <summary>
        /// Moves Fade 15 per call, so 17 calls take it from 0 to 255. At 255 the pending state is
        /// applied and the target drops to 0, and the same number of calls fade back. Nothing moves
        /// while SaveGameRequested is nonzero.
        /// </summary>
        private void FadeScreen()
        {
            if (SaveGameRequested == 0)
            {
                if (Fade < FadeTarget)
                {
                    Fade += 15;
                    if (Fade >= FadeTarget)
                    {
                        Fade = FadeTarget;
                        State = TargetState;

                        // Only these five states run an init routine on arrival; any other state
                        // is simply assigned.
                        if (State == state.Title) Init_Title();
                        if (State == state.MIROVIA) MIROVIA_Init();
                        if (State == state.Stats) Stats_Init();
                        if (State == state.Win) Win_Init();
                        if (State == state.Select_Teams) Init_Select_Teams();

                        FadeTarget = 0;
                    }
                }

                // This check runs in the same call as the switch, so Fade goes 240, 255, then 240
                // straight away. When Fade and FadeTarget are both 0, it subtracts 15 and the
                // clamp returns it to 0.
                if (Fade >= FadeTarget)
                {
                    Fade -= 15;
                    if (Fade <= FadeTarget) Fade = FadeTarget;
                }
            }
        }

        #endregion

        #region " Pause "

        /// <summary>
        /// Pauses the game music only if it is playing, then pauses all four crowd cues, before
        /// setting Pause.
        /// </summary>
        private void Pause_Game()
        {
            if (Music_Game.IsPlaying) Music_Game.Pause();
            Crowd_Pause();

            Pause = true;
        }

        private void UnPause_Game()
        {
            // Unpausing needs a connected storage device; without one, audio stays paused and
            // Pause and Guide_Paused keep their values.
            if (storagedevice != null)if(storagedevice.IsConnected)
            {
                if (Music_Game.IsPaused) Music_Game.Resume();
                Crowd_Unpause();

                Pause = false;
                Guide_Paused = false;
            }
        }

        #endregion

        #region " Crowd "

        /// <summary>
        /// A stopped XACT cue cannot be played again, so each of the four crowd cues is stopped at
        /// once and replaced with a fresh cue of the same name from the sound bank.
        /// </summary>
        private void Crowd_Stop_All()
        {
            Ambient.Stop(AudioStopOptions.Immediate);
            Ambient = MySoundBank.GetCue("crowd_ambient");

            Cheer.Stop(AudioStopOptions.Immediate);
            Cheer = MySoundBank.GetCue("crowd_cheer");

            Stomp.Stop(AudioStopOptions.Immediate);
            Stomp = MySoundBank.GetCue("crowd_stomp");

            Chant.Stop(AudioStopOptions.Immediate);
            Chant = MySoundBank.GetCue("crowd_chant");
        }

        /// <summary>
        /// Resets Cross_Fade and starts the cheer and stomp cues with their volumes already set to
        /// zero.
        /// </summary>
        private void Crowd_Cheer_Victory()
        {
            Cross_Fade = 0;

            Volume_Cheer.SetVolume(0);
            Cheer.Play();

            Volume_Stomp.SetVolume(0);
            Stomp.Play();
        }

        private void Crowd_Pause()
        {
            Ambient.Pause();
            Cheer.Pause();
            Stomp.Pause();
            Chant.Pause();
        }

        private void Crowd_Unpause()
        {
            Ambient.Resume();
            Cheer.Resume();
            Stomp.Resume();
            Chant.Resume();
        }

        #endregion

        #region " Guide Screen "

        /// <summary>
        /// Only stores the request and sets Show and Requested. Calling it again before Error_Show
        /// has opened the box overwrites the pending request.
        /// </summary>
        private void Error_Call(PlayerIndex player, string title, string text, List<string> buttons, MessageBoxIcon alert)
        {
            Error.Player = player;
            Error.Show = true;
            Error.Requested = true;
            Error.Title = title;
            Error.Text = text;
            Error.Buttons = buttons;
            Error.Alert = alert;
        }

        /// <summary>
        /// Works in two phases across calls. It opens the box once the Guide is not visible. When
        /// the async result completes, it hides the request and acts on the button pressed, picking
        /// the action by title.
        /// </summary>
        private void Error_Show()
        {
            if (Error.Show)
            {
                if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible && Error.Requested)
                {
                    // If BeginShowMessageBox throws, Requested stays true, so the box is tried
                    // again on a later call.
                    try
                    {
                        Error.Result = Microsoft.Xna.Framework.GamerServices.Guide.BeginShowMessageBox(Error.Player, Error.Title, Error.Text, Error.Buttons, 0, Error.Alert, null, null);
                        Error.Requested = false;
                    }
                    catch { /*ignore*/ }
                }

                if (!Error.Requested && Error.Result.IsCompleted)
                {
                    Error.Show = false;
                    if (Error.Title == "WARNING")
                    {
                        // Button index 1 on a WARNING box leaves the match through Exit_To_Title.
                        int? result = Microsoft.Xna.Framework.GamerServices.Guide.EndShowMessageBox(Error.Result);
                        if (result == 1) Exit_To_Title();
                    }
                    else if (Error.Title == "PLAY THE ALL STARS")
                    {
                        // Any answer returns to the title, and the stomp cue is stopped and
                        // replaced so it can play again.
                        FadeTo(state.Title);
                        Stomp.Stop(AudioStopOptions.Immediate);
                        Stomp = MySoundBank.GetCue("crowd_stomp");
                    }
                    else if (Error.Title == "LOCKED")
                    {
                        int? result = Microsoft.Xna.Framework.GamerServices.Guide.EndShowMessageBox(Error.Result);
                        // A null result (box dismissed) or the first button acts by matching the
                        // message text: one text exits to the title, the other ends the match
                        // against the current opponent.
                        if (result == null || result == 0)
                        {
                            if (Error.Text == "The Trial Mode is limited to 3 matches.  Unlock the Full Game to Continue.") Exit_To_Title();
                            else if (Error.Text == "The Trial Mode is limited to 3 matches.")
                            {
                                Match_Over = true;
                                Team[1].Number = OpponentAi.Opponents[OpponentAi.Opponent];
                                Init_Team_Stats();
                                MySoundBank.PlayCue("closeopen");
                            }
                        }
                        if (result == 1)
                        {
                            // Unlocking needs a signed-in LIVE profile with purchase rights on the
                            // pad that answered; otherwise another message is queued, which
                            // Error_Show opens on a later call. Its title is numbered from 1, so
                            // PlayerIndex.Two reads "PLAYER 2".
                            if (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[Error.Player] != null && Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[Error.Player].IsSignedInToLive && Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[Error.Player].Privileges.AllowPurchaseContent)
                            {
                                Menu_Selection = 0;
                                Marketplace_Waiting = true;
                                Marketplace_Player = Error.Player;
                            }
                            else Error_Call(Error.Player, "MESSAGE FOR PLAYER " + ((int)Error.Player + 1), "A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Alert);
                        }
                    }
                    else if (Error.Title == "Select Storage Device" || Error.Title == "Memory Unit Removed")
                    {
                        // No_Load makes the next LoadData pick a device without reading the file.
                        // Clearing both flags makes Check_Profile call LoadData again, which
                        // reopens the device selector.
                        if (Error.Title == "Memory Unit Removed") Error.No_Load = true;

                        DataLoaded = false;
                        StorageDeviceSelected = false;
                    }
                    else Microsoft.Xna.Framework.GamerServices.Guide.EndShowMessageBox(Error.Result);
                }
            }
        }

        /// <summary>
        /// Stops the game music and swaps in a fresh track1 cue so it can be played again, restores
        /// VictoryPoints to VP_Target, silences the crowd and fades to the title.
        /// </summary>
        private void Exit_To_Title()
        {
            Music_Game.Stop(AudioStopOptions.Immediate);
            Music_Game = MySoundBank.GetCue("track1");
            VictoryPoints = VP_Target;
            Crowd_Stop_All();

            FadeTo(state.Title);
        }

        #endregion

        #region " Data "

        /// <summary>
        /// Called on each Check_Profile pass until DataLoaded is set. The first call opens the
        /// device selector; later calls wait until it completes, then open the container and read
        /// or create the save file.
        /// </summary>
        private void LoadData(SaveGameData data)
        {
            if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
            {
                if (!StorageDeviceSelected)
                {
                    try
                    {
                        iasyncresult = Microsoft.Xna.Framework.GamerServices.Guide.BeginShowStorageDeviceSelector((PlayerIndex)Primary_Pad, null, null);
                        StorageDeviceSelected = true;
                    }
                    catch
                    {
                        // If the selector cannot be opened, the progress flags are cleared and
                        // Press_Start is set, which stops Check_Profile until it is cleared again.
                        Signed_In = false;
                        DataLoaded = false;
                        StorageDeviceSelected = false;
                        Press_Start = true;
                    }
                }

                if (StorageDeviceSelected)
                {
                    if (iasyncresult.IsCompleted)
                    {
                        // If no device was chosen, the block below is skipped but
                        // StorageDeviceSelected stays true. DataLoaded is then set, and the next
                        // Check_Profile sees a null device and queues "Select Storage Device",
                        // whose handler clears the flags to restart the selection.
                        storagedevice = Microsoft.Xna.Framework.GamerServices.Guide.EndShowStorageDeviceSelector(iasyncresult);
                        if (storagedevice != null)
                            if (storagedevice.IsConnected)
                            {

                                // After a removed memory unit, No_Load skips reading, so the new
                                // device is accepted without loading. It is cleared straight
                                // afterwards, so it affects only one pass.
                                if (!Error.No_Load)
                                {
                                    #region " Open container "

                                    try
                                    {
                                        container = storagedevice.OpenContainer(File_Name);
                                    }
                                    catch
                                    {
                                        // A container that will not open falls back to default
                                        // stats, clears the progress flags and reports the error.
                                        // StorageDeviceSelected is then false, so the read below
                                        // is skipped.
                                        CreateData();
                        
                                        Signed_In = false;
                                        DataLoaded = false;
                                        StorageDeviceSelected = false;
                                        Press_Start = true;
                                        Error_Call((PlayerIndex)Primary_Pad, "FILE LOAD ERROR", "The SAVE file may have become corrupted.  Restarting the game may correct this.  If that fails, use the Dashboard to remove the file named '" + File_Name + "' from the Storage Device.", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Warning);
                                    }

                                    #endregion

                                    if (StorageDeviceSelected)
                                    {
                                        #region " Read/Write data "

                                        string filename = Path.Combine(container.Path, File_Name + ".sav");
                                        // With no save file yet, an empty file is created, the
                                        // defaults are loaded and a save is requested through
                                        // SaveGameRequested.
                                        if (!File.Exists(filename))
                                        {
                                            filestream = File.Open(filename, FileMode.CreateNew);

                                            CreateData();

                                            SaveGameRequested = 30;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // A file that exists but fails to open or
                                                // deserialize is treated like an unopenable
                                                // container: defaults, cleared flags and an error
                                                // message.
                                                filestream = File.Open(filename, FileMode.Open);
                                                XmlSerializer deserializer = new XmlSerializer(typeof(SaveGameData));
                                                savegamedata = (SaveGameData)deserializer.Deserialize(filestream);
                                                Load_Set();
                                            }
                                            catch
                                            {
                                                CreateData();

                                                Signed_In = false;
                                                DataLoaded = false;
                                                StorageDeviceSelected = false;
                                                Press_Start = true;
                                                Error_Call((PlayerIndex)Primary_Pad, "FILE LOAD ERROR", "The SAVE file may have become corrupted.  Restarting the game may correct this.  If that fails, use the Dashboard to remove the file named '" + File_Name + "' from the Storage Device.", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Warning);
                                            }
                                        }
                                        filestream.Close();
                                        container.Dispose();

                                        #endregion

                                    }
                                }

                                Error.No_Load = false;

                            }
                        // Reached whenever StorageDeviceSelected survived this pass, including
                        // when the device is null or disconnected; Check_Profile then watches the
                        // device.
                        if (StorageDeviceSelected)
                        {
                            DataLoaded = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Writes only when the primary pad has a signed-in gamer, the selector result is complete
        /// and the device is connected. FileMode.Create replaces any existing file.
        /// </summary>
        private void SaveData()
        {
            if (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null)   //super important check, do not remove
            {
                if (iasyncresult.IsCompleted)
                    if (storagedevice != null)
                        if (storagedevice.IsConnected)
                            try
                            {
                                container = storagedevice.OpenContainer(File_Name);
                                string filename = Path.Combine(container.Path, File_Name + ".sav");
                                filestream = File.Open(filename, FileMode.Create);

                                XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
                                Save_Set();
                                serializer.Serialize(filestream, savegamedata);
                                filestream.Close();
                                container.Dispose();
                            }
                            catch
                            {
                                // Closes whatever was opened before the failure, then reports that
                                // progress was not saved.
                                if (filestream != null) filestream.Close();
                                if (container != null) container.Dispose();
                                Error_Call((PlayerIndex)Primary_Pad, "FILE SAVE ERROR", "The SAVE file could not be written.  Progress made since the last save has not been saved.", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Warning);
                            }
            }
        }

        /// <summary>
        /// Default progress: zero points, Beat_Game false, and eight stat columns where the same
        /// index across the arrays describes one team. Team 3, for example, has life 120, damage
        /// max 24, damage gain 4, speed 1 and jersey 3.
        /// </summary>
        private void CreateData()
        {
            VictoryPoints = 0;

            Team_Stats.My_Life = new int[] { 140, 80, 160, 120, 100, 200, 140, 60 };
            Team_Stats.My_Damage_Max = new int[] { 18, 18, 15, 24, 15, 9, 6, 6 };
            Team_Stats.My_Damage_Gain = new int[] { 8, 10, 8, 4, 12, 14, 20, 12 };

            Team_Stats.My_Speed = new int[] { 0, -1, 0, 1, 1, 2, 0, -2 };
            Team_Stats.My_Jersey = new int[] { 5, 4, 5, 3, 4, 5, 4, 3 };

            Beat_Game = false;
        }

        /// <summary>
        /// Mirrors Save_Set field for field. A new saved stat needs a field in SaveGameData, a line
        /// here and in Save_Set, and a default in CreateData.
        /// </summary>
        private void Load_Set()
        {
            VictoryPoints = savegamedata.VP;

            Team_Stats.My_Life = savegamedata.Life;
            Team_Stats.My_Damage_Max = savegamedata.Damage_Max;
            Team_Stats.My_Damage_Gain = savegamedata.Damage_Gain;

            Team_Stats.My_Speed = savegamedata.Speed;
            Team_Stats.My_Jersey = savegamedata.Jersey;
            Beat_Game = savegamedata.Beat_Game;
        }

        private void Save_Set()
        {
            savegamedata.VP = VictoryPoints;

            savegamedata.Life = Team_Stats.My_Life;
            savegamedata.Damage_Max = Team_Stats.My_Damage_Max;
            savegamedata.Damage_Gain = Team_Stats.My_Damage_Gain;

            savegamedata.Speed = Team_Stats.My_Speed;
            savegamedata.Jersey = Team_Stats.My_Jersey;

            savegamedata.Beat_Game = Beat_Game;
        }

        #endregion

        #region " Periodic Checks "

        /// <summary>
        /// Runs only when Uses_Data is set, Press_Start is clear and the state is neither Load nor
        /// Splash. Each call does one step: handle a missing or changed profile, record the
        /// gamertag, load data, or watch the storage device.
        /// </summary>
        private void Check_Profile()
        {
            if (Uses_Data && !Press_Start)
                if (State != state.Load && State != state.Splash)
                {
                    if (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null || (Signed_In && Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Gamertag != Primary_Player_Name))
                    {
                        // Missing or changed profiles alternate across calls: one call queues a
                        // sign-in message and sets Warned, and the next clears Warned and opens
                        // the one-pane sign-in.
                        if (!Error.Warned)
                        {
                            Error.Warned = true;
                            if (Signed_In) Error_Call((PlayerIndex)Primary_Pad, "Sign In", "You must Sign In to the Profile '" + Primary_Player_Name + "' to continue", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Warning);
                            else Error_Call((PlayerIndex)Primary_Pad, "Sign In", "You must Sign In to continue", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Alert);
                        }
                        else
                        {
                            Error.Warned = false;

                            Microsoft.Xna.Framework.GamerServices.Guide.ShowSignIn(1, false);
                        }
                    }
                    else
                    {
                        // The gamertag is captured on the first pass after sign-in, so signing in
                        // with a different profile later takes the mismatch branch above.
                        if (!Signed_In)
                        {
                            Signed_In = true;
                            Primary_Player_Name = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Gamertag;
                        }
                        else if (!DataLoaded) LoadData(savegamedata);
                        else
                        {
                            if (storagedevice == null) Error_Call((PlayerIndex)Primary_Pad, "Select Storage Device", "You must select a Storage Device to continue.", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Warning);
                            else if (!storagedevice.IsConnected) Error_Call((PlayerIndex)Primary_Pad, "Memory Unit Removed", "The Memory Unit was removed.  You must select a Storage Device to continue.  Please replace the Memory Unit or the Hard Drive will automatically be selected as new the Storage Device.", new List<string>(new string[] { "Ok" }), MessageBoxIcon.Warning);
                        }                                        
                    }
                }
        }

        /// <summary>
        /// Acts once, when the game is no longer in trial mode; I_Bought_The_Game stops it from
        /// repeating.
        /// </summary>
        private void Check_Trial_Mode()
        {
            if (!Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode && !I_Bought_The_Game)
            {
                if (State == state.Play && Bought_From_Play)
                {
                    // A purchase made during a match ends that match the same way the LOCKED
                    // message does.
                    Match_Over = true;
                    Team[1].Number = OpponentAi.Opponents[OpponentAi.Opponent];
                    Init_Team_Stats();
                    MySoundBank.PlayCue("closeopen");
                }

                if (State != state.Load && Signed_In && DataLoaded)
                {
                    // The 5000 bonus is added to VictoryPoints and VP_Target, because
                    // Exit_To_Title resets VictoryPoints to VP_Target and would otherwise drop it.
                    VictoryPoints += 5000;
                    VP_Target += 5000;   //needed for savegame to update on exit to title, not checked otherwise
                    SaveGameRequested = 30;
                }

                // The menu item count changes once trial mode ends, since Draw_Main_Menu drops the
                // last item, so the selection goes back to the first row.
                Menu_Selection = 0;
                I_Bought_The_Game = true;
            } 
        }

        #endregion

        #endregion
    }

    static class Program
    {
        /// <summary>
        /// Runs the game loop; the using block disposes the game once Run returns.
        /// </summary>
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
#endregion
