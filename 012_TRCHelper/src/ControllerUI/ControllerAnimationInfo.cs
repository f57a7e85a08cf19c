using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// The frames of one stick movement on the sprite sheet. The frames sit in a row, one pixel
    /// apart, starting at FirstFrame; Backwards steps them right to left. The rest (centre) frame
    /// can be added: before the frames for a move out of the centre, after them for a move back.
    /// </summary>
    public class ControllerAnimationInfo
    {
        JoystickMovementPos movement;
        Rectangle FirstFrame;
        Rectangle CentreFrame;
        int Frames;
        bool Backwards;

        public ControllerAnimationInfo(JoystickMovementPos _movement, Rectangle _FirstFrame, Rectangle _CentreFrame, int _Frames, bool _Backwards)
        {
            movement = _movement;
            FirstFrame = _FirstFrame;
            CentreFrame = _CentreFrame;
            Frames = _Frames;
            Backwards = _Backwards;
        }

        /// <summary>
        /// True when the movement has its own frames and the centre frame can be added to them.
        /// </summary>
        bool HasCentrePoint()
        {
            return movement != JoystickMovementPos.Centre && movement != JoystickMovementPos.Hold && movement != JoystickMovementPos.Blank;
        }

        bool CentreComesFirst()
        {
            return movement == JoystickMovementPos.Centre_Up || movement == JoystickMovementPos.Centre_Down ||
                   movement == JoystickMovementPos.Centre_Left || movement == JoystickMovementPos.Centre_Right;
        }

        public int GetFramcount(bool IncludeCentrePoint, bool SkipFirstFrame)
        {
            int count = Frames;
            if (IncludeCentrePoint && HasCentrePoint())
            {
                count++;
            }
            if (SkipFirstFrame && count > 1)
            {
                count--;
            }
            return count;
        }

        /// <summary>
        /// Frame is counted in the played order, after the centre point and the skipped first frame
        /// are taken into account.
        /// </summary>
        public Rectangle GetRect(int Frame, bool IncludeCentrePoint, bool SkipFirstFrame)
        {
            if (SkipFirstFrame && GetFramcount(IncludeCentrePoint, false) > 1)
            {
                Frame++;
            }

            if (IncludeCentrePoint && HasCentrePoint())
            {
                if (CentreComesFirst())
                {
                    if (Frame == 0)
                    {
                        return CentreFrame;
                    }
                    Frame--;
                }
                else if (Frame >= Frames)
                {
                    return CentreFrame;
                }
            }

            if (Frame >= Frames)
            {
                Frame = Frames - 1;
            }

            int step = (FirstFrame.Width + 1) * Frame;
            return new Rectangle(Backwards ? FirstFrame.X - step : FirstFrame.X + step, FirstFrame.Y, FirstFrame.Width, FirstFrame.Height);
        }
    }
}
