/*
 * Builds joystick animation descriptions on demand and caches them in a static three-dimensional
 * table indexed by button style, controller type and movement, then hands them out by lookup.
 * GetAnimationForStick allocates the table on first use. For each request it calls one of three
 * builder methods if that combination's Centre slot is still empty. Each builder fills a whole
 * slice of nine movements with sprite-sheet rectangles. The small joystick slice is stored under
 * the Xbox360 column and is read from there for Switch and PS4 as well. A request that reaches the
 * end of the method without returning gets null.
 */
using Microsoft.Xna.Framework;
using System.Linq;

namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// Holds only static state, so no instance is ever needed.
    /// </summary>
    public class ControllerJoysticData
    {
        /// <summary>
        /// Shared cache, null until the first GetAnimationForStick call. A slice counts as built
        /// once its Centre entry is non-null, and that is the test each branch below makes before
        /// calling a builder.
        /// </summary>
        static ControllerAnimationInfo[,,] All_Animators;

        /// <summary>
        /// Returns the cached animation for a style, controller type and movement, building the
        /// relevant slice the first time it is needed. Frames is always set to 4 here;
        /// TRC_ButtonDisplay.DoAnim replaces the value it receives with the animation's
        /// GetFramcount result, so callers should take counts from the returned object. A
        /// combination with no matching branch, for example PS4 with SimpleNonPixel, returns null.
        /// </summary>
        public static ControllerAnimationInfo GetAnimationForStick(ButtonStyle buttonnStyle, SEngine.ControllerType controllertype, JoystickMovementPos movement, out int Frames)
        {
            // Three style rows cover SuperSmall (0), Large_FlatShaded (1) and SuperLarge (2). The
            // last dimension is JoystickMovementPos.Count (11), so Hold and Blank also get slots,
            // but the builders fill only the other nine movements.
            if (All_Animators == null)
            {
                ///Style, contype, pos
                All_Animators = new ControllerAnimationInfo[3, 4, (int)JoystickMovementPos.Count];
            }

            // An out parameter must be assigned on every path that returns, so it is set before
            // any branch can return.
            Frames = 4;

            // Each controller type decides which builder fills which slice and which row and
            // column it reads back; types not listed go straight to the final null.
            switch (controllertype)
            {
                // Switch large styles use Switch-specific art, while SuperSmall shares the Xbox360
                // small slice.
                case SEngine.ControllerType.Switch:
                    if (All_Animators[(int)controllertype,
                        (int)controllertype,
                        (int)JoystickMovementPos.Centre] == null)
                    {
                        //Super LARGE JOY for Switch
                        switch (buttonnStyle)
                        {
                            // Large_FlatShaded has no row of its own here and is served from the
                            // SuperLarge row, so both styles show the same Switch stick.
                            case ButtonStyle.Large_FlatShaded:
                                if (All_Animators[(int)ButtonStyle.SuperLarge,
                                    (int)controllertype,
                                    (int)JoystickMovementPos.Centre] == null)
                                {
                                    // Fills the SuperLarge/Switch slice once; later calls see its
                                    // Centre set and skip straight to the lookup.
                                    CreateSwitchSuperLarge();
                                }

                                // Returns from inside the inner switch, so the SuperSmall lookup
                                // after it is only reached by the SuperSmall case.
                                return All_Animators[(int)ButtonStyle.SuperLarge, (int)controllertype, (int)movement]; 

                            case ButtonStyle.SuperLarge:

                                // Same guard and same row as the Large_FlatShaded case above.
                                if (All_Animators[(int)ButtonStyle.SuperLarge,
                                        (int)controllertype,
                                        (int)JoystickMovementPos.Centre] == null)
                                {
                                    CreateSwitchSuperLarge();
                                }

                                return All_Animators[(int)ButtonStyle.SuperLarge, (int)controllertype, (int)movement];

                            // There is no small slice under the Switch column; the small stick is
                            // taken from the Xbox360 column instead.
                            case ButtonStyle.SuperSmall:

                                // The guard tests the Xbox360 column because that is the slot
                                // CreateSmallJoystick writes.
                                if (All_Animators[(int)ButtonStyle.SuperSmall,
                                    (int)SEngine.ControllerType.Xbox360,
                                    (int)JoystickMovementPos.Centre] == null)
                                {
                                    CreateSmallJoystick();
                                }

                                // Breaks rather than returning so the shared SuperSmall lookup
                                // below performs the read.
                                break;
                        }

                        if (buttonnStyle == ButtonStyle.SuperSmall)
                        {
                            // Reads the Xbox360 column: the small stick art is the same for every
                            // controller type.
                            return All_Animators[(int)ButtonStyle.SuperSmall, (int)SEngine.ControllerType.Xbox360, (int)movement];
                        }
                    }
                // A Switch request that gets here without returning, such as SimpleNonPixel, ends
                // at the final null.
                break;

                // Builds whichever slice the style needs. Only SuperSmall returns from this case;
                // other styles continue to the return at the end of the method.
                case SEngine.ControllerType.Xbox360:
                    switch(buttonnStyle)
                    {
                        // Both large styles share the SuperLarge row of the Xbox360 column.
                        case ButtonStyle.Large_FlatShaded:
                            if (All_Animators[(int)ButtonStyle.SuperLarge,
                                (int)controllertype,
                                (int)JoystickMovementPos.Centre] == null)
                            {
                                CreateXboxSuperLarge();
                            }
                        break;
                        case ButtonStyle.SuperLarge:
                            if (All_Animators[(int)ButtonStyle.SuperLarge,
                                (int)controllertype,
                                (int)JoystickMovementPos.Centre] == null)
                            {
                                CreateXboxSuperLarge();
                            }
                        break;

                        // Here controllertype is Xbox360, so this guard reads the same slot the
                        // builder fills.
                        case ButtonStyle.SuperSmall:
                            if (All_Animators[(int)ButtonStyle.SuperSmall,
                                (int)controllertype,
                                (int)JoystickMovementPos.Centre] == null)
                            {
                                CreateSmallJoystick();
                            }
                        break;
                    }

                    if (buttonnStyle == ButtonStyle.SuperSmall)
                    {
                        // Same shared small-stick lookup used by the Switch and PS4 cases.
                        return All_Animators[(int)ButtonStyle.SuperSmall, (int)SEngine.ControllerType.Xbox360, (int)movement];
                    }
                break;

                // PS4 reuses the Xbox data. Large styles call CreateXboxSuperLarge, which fills
                // the Xbox360 column, and SuperSmall shares the Xbox360 small slice.
                case SEngine.ControllerType.PS4:
                    if (All_Animators[(int)controllertype,
                        (int)controllertype,
                        (int)JoystickMovementPos.Centre] == null)
                    {
                        //Super LARGE JOY
                        switch (buttonnStyle)
                        {
                            // Large_FlatShaded and SuperLarge both lead to the same Xbox large
                            // builder.
                            case ButtonStyle.Large_FlatShaded:
                                if (All_Animators[(int)ButtonStyle.SuperLarge,
                                    (int)controllertype,
                                    (int)JoystickMovementPos.Centre] == null)
                                {
                                    CreateXboxSuperLarge();
                                }
                                break;

                            case ButtonStyle.SuperLarge:

                                if (All_Animators[(int)ButtonStyle.SuperLarge,
                                        (int)controllertype,
                                        (int)JoystickMovementPos.Centre] == null)
                                {
                                    CreateXboxSuperLarge();
                                }
                                break;

                            // Same small-stick guard as in the Switch case; it checks the Xbox360
                            // column.
                            case ButtonStyle.SuperSmall:

                                if (All_Animators[(int)ButtonStyle.SuperSmall,
                                    (int)SEngine.ControllerType.Xbox360,
                                    (int)JoystickMovementPos.Centre] == null)
                                {
                                    CreateSmallJoystick();
                                }

                            break;
                        }
                    }

                    // Only the small style returns a cached entry from the PS4 case.
                    if (buttonnStyle == ButtonStyle.SuperSmall)
                    {
                        return All_Animators[(int)ButtonStyle.SuperSmall, (int)SEngine.ControllerType.Xbox360, (int)movement];
                    }
                break;
                
            }
            // Reached by every combination that was not returned above.
            return null;
            
        }
        
        /// <summary>
        /// Fills the SuperSmall row of the Xbox360 column with nine entries, all 19 by 20 pixels,
        /// on the sheet row at y 142. Each entry is given a first-frame rectangle, the centre
        /// rectangle, a frame count and a flag. Centre uses one frame and every other entry uses
        /// three. The flag is false for the moves away from centre and true for the four returns to
        /// centre.
        /// </summary>
        private static void CreateSmallJoystick()
        {
            // Offsets from start.X along the row are: up 20, back from up 60, down 80, back from
            // down 120, left 140, back from left 180, right 200, back from right 240. Because
            // start.X is 0, these offsets are also the absolute x positions on the sheet.
            Rectangle start = new Rectangle(0, 142, 19, 20);

            // Centre is the slot the callers test, so once it is set every later request reuses
            // this slice instead of rebuilding it.
            All_Animators[ (int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Centre] = 
                new ControllerAnimationInfo(JoystickMovementPos.Centre, 
                                            start, 
                                            start, 1, false);

            //up
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Centre_Up] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Up,

                                        new Rectangle(start.X + 20,
                                            start.Y,
                                            start.Width, 
                                            start.Height),
                                        start, 3, false); 


                //Left
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Centre_Left] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Left,

                                        new Rectangle(start.X + 140,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false);
                
            //Right
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Centre_Right] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Right,

                                        new Rectangle(start.X + 200,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false);
                




             //Down
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Centre_Down] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Up,

                                        new Rectangle(start.X + 80,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false); 

            //backup from up
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Up_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Up_Centre,

                                        new Rectangle(start.X + 60,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);

            //backup from left
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Left_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Left_Centre,

                                        new Rectangle(start.X + 180,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);

            //backup from Right
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Right_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Right_Centre,

                                        new Rectangle(start.X + 240,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);


            //backup from Down
            All_Animators[(int)ButtonStyle.SuperSmall,
                           (int)SEngine.ControllerType.Xbox360,
                           (int)JoystickMovementPos.Down_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Down_Centre,

                                        new Rectangle(start.X + 120,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3 , true);

        }

        /// <summary>
        /// Fills the SuperLarge row of the Xbox360 column with the same 19 by 20 rectangles,
        /// offsets, frame counts and flags as CreateSmallJoystick. Large and small Xbox sticks
        /// therefore read identical sheet regions and differ only in which cache row holds them.
        /// </summary>
        private static void CreateXboxSuperLarge()
        {
            // Same origin as the small stick, at x 0 and y 142.
            Rectangle start = new Rectangle(0, 142, 19, 20);


            // One-frame Centre entry; setting it marks this slice as built for the guards in
            // GetAnimationForStick.
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Centre] =
                new ControllerAnimationInfo(JoystickMovementPos.Centre,
                                            start,
                                            start, 1, false); 
            //up
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Centre_Up] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Up,
                                        new Rectangle(start.X + 20,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false);


            //Left
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Centre_Left] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Left,

                                        new Rectangle(start.X + 140,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false);

            //Right
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Centre_Right] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Right,

                                        new Rectangle(start.X + 200,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false);
            //Down
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Centre_Down] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Down,

                                        new Rectangle(start.X + 80,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, false);

            //backup from up
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Up_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Up_Centre,

                                        new Rectangle(start.X + 60,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);


            //backup from left
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Left_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Left_Centre,

                                        new Rectangle(start.X + 180,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);

            //backup from Right
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Right_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Right_Centre,

                                        new Rectangle(start.X + 240,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);


            //backup from Down
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Xbox360,
                (int)JoystickMovementPos.Down_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Down_Centre,

                                        new Rectangle(start.X + 120,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 3, true);
            
        }
        /// <summary>
        /// Fills the SuperLarge row of the Switch column with 59 by 65 rectangles on the sheet row
        /// at y 164. Unlike the Xbox builders, the movement rectangles use absolute x positions
        /// rather than offsets from start, and each movement entry has two frames instead of three.
        /// </summary>
        private static void CreateSwitchSuperLarge()
        {
            // Centre sits at x 120. The other entries are at 0 (back from up), 60 (up), 180
            // (down), 240 (back from down), 360 (left), 420 (back from left), 481 (right) and 541
            // (back from right).
            Rectangle start = new Rectangle(120, 164, 59, 65);

            // The flag values differ from the Xbox layout: true for up and for the returns from
            // left, right and down, and false for the other moves and for the return from up.
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Centre] =
                new ControllerAnimationInfo(JoystickMovementPos.Centre,
                                            start,
                                            start, 1, false); 

            //up
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Centre_Up] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Up,
                                        new Rectangle(60,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, true);


            //Left
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Centre_Left] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Left,

                                        new Rectangle(360,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, false);

            //Right
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Centre_Right] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Right,

                                        new Rectangle(481,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, false);
            //Down
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Centre_Down] =
            new ControllerAnimationInfo(JoystickMovementPos.Centre_Down,

                                        new Rectangle(180,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, false);

            //backup from up
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Up_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Up_Centre,

                                        new Rectangle(0,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, false);


            //backup from left
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Left_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Left_Centre,

                                        new Rectangle(420,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, true);

            //backup from Right
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Right_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Right_Centre,

                                        new Rectangle(541,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, true);


            //backup from Down
            All_Animators[(int)ButtonStyle.SuperLarge,
                (int)SEngine.ControllerType.Switch,
                (int)JoystickMovementPos.Down_Centre] =
            new ControllerAnimationInfo(JoystickMovementPos.Down_Centre,

                                        new Rectangle(240,
                                            start.Y,
                                            start.Width,
                                            start.Height),
                                        start, 2, true);


        }
    }
    
}
