/*
 * Holds zoom view state: button flags, a zoom flag, movement speeds and durations, and zoom timer,
 * scale and width, with defaults such as Duration_Max 50 and Zoom_Timer_Max 20.
 */
namespace Hockey_Fights
{
    class ZoomScreen
    {
        public bool A_Pressed = false;
        public bool B_Pressed = false;
        public bool Is_Zoomed = false;

        public int Duration_Max = 50;
        public int Speed_Dpad = 5;
        public int Speed_LS = 10;

        public int Move_Speed;
        public int Image = 0;
        public int Move_Duration = 0;
        public int Move_Amount = 0;
        public float Zoom_Timer_Max = 20;
        public float Zoom_Timer = 0;
        public float Scale;
        public float Width;
    }
}
