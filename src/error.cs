using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Hockey_Fights
{
    /// <summary>
    /// These fields hold the state of one message box request; Buttons stays null until assigned.
    /// </summary>
    class error
    {
        public PlayerIndex Player;          //Player Index for error request/etc
        public bool Requested;          //Something has been requested
        public bool Show;             //Show the message - true/false
        public bool Warned;           //Requested to not show
        public bool No_Load;          //No loading anymore
        /// <summary>
        /// The request counts as pending until this result completes.
        /// </summary>
        public IAsyncResult Result;        //Waits to be returned from request
        public string Title;           //Title of window
        public string Text;            //Content of window
        public List<string> Buttons;       //Buttons being shown
        public MessageBoxIcon Alert;          //Type of window/alert
    }
}
