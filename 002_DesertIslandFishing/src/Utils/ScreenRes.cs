/*
 * Holds two small helpers: a colour object whose update forwards to the inherited colour update,
 * and a screen setup call that sets a platform orientation flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace DesertIslandFishing.Utils
{
    class CLSColour : GameObject
    {
        public void UpdateCLSColour(float DeltaTime)
        {
            // Passes DeltaTime straight to the inherited UpdateColours.
            UpdateColours(DeltaTime);
        }
    }

    class ScreenRes
        {
         internal static void initializeScreenRes(GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
           {
               Flags.SetPlatformOrientationForReferenceScreenRes(true);
               
           }

      
          
        }
     }
