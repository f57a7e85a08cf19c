/*
 * Works out the centre points of one evenly spaced row of slots that spans the reference screen
 * width, leaving the device frame's left margin on both sides, with every slot placed at the
 * frame's top margin.
 */
using System.Collections.Generic;
using SEngine.Rendering;
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.GeneralUI

{
    class ArrayArranger
    {

        internal static List<Microsoft.Xna.Framework.Vector2> GetArrayCoordinates(int NumberOnFirstRow)
        {
            List<Microsoft.Xna.Framework.Vector2> ArrayCoordinates = new List<Vector2>();
            // Each slot's width is the usable width divided by the slot count. For example, a
            // usable width of 900 with 3 slots gives a width of 300, so the centres fall at
            // LeftSpace plus 150, 450 and 750.
            float TotalGap = (Sengine.ReferenceScreenRes.X - MobileDeviceFrame.LeftSpace * 2) / NumberOnFirstRow;
            for (int i = 0; i < NumberOnFirstRow; i++)
            {
                Microsoft.Xna.Framework.Vector2 avector = new Vector2(TotalGap * 0.5f, 0);
                avector.X += MobileDeviceFrame.LeftSpace;
                avector.X += (i) * TotalGap;
                avector.Y = MobileDeviceFrame.TopSpace;
                ArrayCoordinates.Add(avector);
            }
            return ArrayCoordinates;
        }
    }

}
