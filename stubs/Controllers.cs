// STAND-IN for two Xbox 360 controllers, the game's only input, on a machine that has none.
// Two SDL virtual game controllers are attached (MonoGame sees them as PlayerIndex.One and Two) and their
// buttons follow the keyboard each frame; a test holds and releases buttons with Hold and Release.
//   Pad One: arrow keys = D-pad, A/B/X/Y = A/B/X/Y, Enter = Start, Backspace = Back
//   Pad Two: I/J/K/L = D-pad up/left/down/right, 1/2/3/4 = A/B/X/Y, Space = Start, Tab = Back
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Hockey_Fights
{
    public static class Controllers
    {
        const string SDL = "libSDL2-2.0.so.0";
        const int SDL_JOYSTICK_TYPE_GAMECONTROLLER = 1;

        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        // SDL's game controller buttons, in its order, and the XNA button each one is
        static readonly Buttons[] Pad_Buttons = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
                                                  Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
                                                  Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight };

        static readonly Keys[][] Pad_Keys = {
            new Keys[] { Keys.A, Keys.B, Keys.X, Keys.Y, Keys.Back, Keys.None, Keys.Enter, Keys.None, Keys.None, Keys.None, Keys.None, Keys.Up, Keys.Down, Keys.Left, Keys.Right },
            new Keys[] { Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.Tab, Keys.None, Keys.Space, Keys.None, Keys.None, Keys.None, Keys.None, Keys.I, Keys.K, Keys.J, Keys.L } };

        static readonly IntPtr[] Pads = new IntPtr[2];
        static readonly Buttons[] Held = new Buttons[2];

        /// <summary>Plugs both pads in, once; MonoGame picks them up with SDL's next events.</summary>
        public static void Attach()
        {
            for (int i = 0; i < Pads.Length; i++)
                if (Pads[i] == IntPtr.Zero) Pads[i] = SDL_JoystickOpen(SDL_JoystickAttachVirtual(SDL_JOYSTICK_TYPE_GAMECONTROLLER, 6, Pad_Buttons.Length, 0));
        }

        /// <summary>Sets each pad's buttons from the keyboard and from what a test holds; called each frame.</summary>
        public static void Update()
        {
            KeyboardState keyboard = Keyboard.GetState();
            for (int i = 0; i < Pads.Length; i++)
            {
                if (Pads[i] == IntPtr.Zero) continue;
                for (int b = 0; b < Pad_Buttons.Length; b++)
                {
                    bool down = (Held[i] & Pad_Buttons[b]) != 0 || (Pad_Keys[i][b] != Keys.None && keyboard.IsKeyDown(Pad_Keys[i][b]));
                    SDL_JoystickSetVirtualButton(Pads[i], b, (byte)(down ? 1 : 0));
                }
            }
        }

        public static void Hold(PlayerIndex pad, Buttons buttons) { Held[(int)pad] |= buttons; }

        public static void Release(PlayerIndex pad, Buttons buttons) { Held[(int)pad] &= ~buttons; }
    }
}
