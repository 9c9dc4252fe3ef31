/*
 * Holds one stick's direction angles in degrees, clockwise from up (right 90, down 180, left 270,
 * diagonals halfway between), plus a speed value per direction.
 */
namespace keys2xinput_gui
{
    public class ThumbStick
    {
        /// <summary>
        /// Left at the field default of 0, the reference direction.
        /// </summary>
        public float up;
        public float left = 270f;
        public float right = 90f;
        public float down = 180f;
        public float left_up = 315f;
        public float right_up = 45f;
        public float left_down = 225f;
        public float right_down = 135f;

        public float speed_left = 100f;
        public float speed_right = 100f;
        public float speed_up = 100f;
        public float speed_down = 100f;
        public float speed_left_up = 100f;
        public float speed_right_up = 100f;
        public float speed_left_down = 100f;
        public float speed_right_down = 100f;
        public ThumbStick()
        {

        }
    }
}
