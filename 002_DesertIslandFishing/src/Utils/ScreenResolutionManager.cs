/*
 * Maps GFX_Resolution choices to display labels and applies them to the graphics device manager,
 * but only when the build is flagged as the Steam version. Windowed sizes are clamped to the
 * current display mode. FullScreen, and any value no case matches, switches to fullscreen at the
 * display's own size. After ApplyChanges the engine re-reads the resolution, recomputes its screen
 * ratio and asks for an orientation flip on the next frame.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace DesertIslandFishing.Utils
{
    /// <summary>
    /// Returns a label such as "1366 x 768" for each listed choice, or "FULLSCREEN".
    /// </summary>
    class ScreenResolutionManager
    {       internal static string GetGFX_ResolutionToStrin(GFX_Resolution _GFX_Resolution)
        {
            // A value no case matches returns this single space.
            string ReturnStr = " ";

            switch (_GFX_Resolution)
            {
                case GFX_Resolution._800_600:
                    ReturnStr = "800 x 600";
                    break;
                case GFX_Resolution._1024_768:
                    ReturnStr = "1024 x 768";
                    break;
                case GFX_Resolution._1366_768:
                    ReturnStr = "1366 x 768"; 	 
                    break;
                case GFX_Resolution._1440_900:
                    ReturnStr = "1440 x 900";
                    break;
                case GFX_Resolution._1600_900:
                    ReturnStr = "1600 x 900";
                    break;
                case GFX_Resolution._1280_1024:
                    ReturnStr = "1280 x 1024";
                    break;
                case GFX_Resolution._1680_1050:
                    ReturnStr = "1680 x 1050";
                    break;
                case GFX_Resolution._1920_1080:
                    ReturnStr = "1920 x 1080"; 	 
                    break;
                case GFX_Resolution.FullScreen:
                    ReturnStr = "FULLSCREEN";
                    break;
            }

            return ReturnStr;
        }
        /// <summary>
        /// On any other build this does nothing at all, not even the engine refresh.
        /// </summary>
        internal static void SetNewSCreenresolution(GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice, GFX_Resolution gfxres)
        {
            //protect from android!!!
            if (FlagSettings.IsSteamVersion)
            {
                // The current display mode sets the largest window size allowed.
                int MaxWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                int MaxHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height; 

                int NewHeight = 0;

                {
                    switch (gfxres)
                    {
                        case GFX_Resolution._800_600:

                            // NewWidth is declared in this first case and reused by the later
                            // ones, since all cases share one scope.
                            int NewWidth = 800;
                            NewHeight = 600;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);

                            break;
                        case GFX_Resolution._1024_768:
                            NewWidth = 1024;
                            NewHeight = 768;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);
                            break;
                        case GFX_Resolution._1366_768:

                            NewWidth = 1366;
                            NewHeight = 768;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);

                            break;
                        case GFX_Resolution._1440_900:
                            NewWidth = 1440;
                            NewHeight = 900;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);
                            break;
                        case GFX_Resolution._1600_900:
                            NewWidth = 1600;
                            NewHeight = 900;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);
                            break;
                        case GFX_Resolution._1280_1024:
                            NewWidth = 1280;
                            NewHeight = 1024;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);
                            break;
                        case GFX_Resolution._1680_1050:
                            NewWidth = 1680;
                            NewHeight = 1050;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);
                            break;
                        case GFX_Resolution._1920_1080:

                            NewWidth = 1920;
                            NewHeight = 1080;
                            DoResSwitch(NewWidth, NewHeight, graphics, MaxWidth, MaxHeight);

                            break;
                        case GFX_Resolution.FullScreen:

                        // FullScreen falls through to default, so unrecognised values also go
                        // fullscreen.
                        default:

                            graphics.IsFullScreen = true;
                            graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                            graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;

                            break;
                    }

                    // Preferred sizes and the fullscreen flag only take effect on ApplyChanges.
                    graphics.ApplyChanges();

                    //Basically update screen every time the screenres size changes.
                    SEngine.Initialization.GetScreenResolution(_GraphicsDevice);
                    // Runs after the resolution is re-read from the device, so the ratio uses the
                    // new size.
                    SEngine.RenderMath.SetUpScreenRatio();
                    SEngine.Orientation.SetRotationToFlipNextFrame();
                }
            }
        }
        /// <summary>
        /// Clamps width and height separately, so the aspect ratio can change: asking for 1440 x
        /// 900 on a 1366 x 768 display gives 1366 x 768, and 1280 x 1024 on a 1920 x 1080 display
        /// gives 1280 x 1024.
        /// </summary>
        private static void DoResSwitch(int NewWidth, int NewHeight, GraphicsDeviceManager graphics, int MaxWidth, int MaxHeight)
        {
            // Every listed size is windowed; only the default branch sets fullscreen.
            graphics.IsFullScreen = false;

            if (NewWidth > MaxWidth)
            {
                NewWidth = MaxWidth;
            }
            if (NewHeight > MaxHeight)
            {
                NewHeight = MaxHeight;
            }

            graphics.PreferredBackBufferWidth = NewWidth;
            graphics.PreferredBackBufferHeight = NewHeight;
        }

        
    }
}
