/*
 * One paragraph of radar text, with a fish icon when its descriptor names a fish and a faint frame
 * behind it. Layout places the entry at the running height it is given, then adds its paragraph
 * height. Drawing adds that local position to the page offset, and the frame is drawn only when
 * the caller asks.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using DesertIslandFishing.RadarGuide.HelpGuide;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using System;
using static DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy.BuyDes;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class RadarTextEntry
    {
       

        BuyDes buydescription;
        SimpleFishIcon simplefish;
        Vector2 LocalPosition;

        GameObject Frame;
        Vector2 vScale;
        public RadarTextEntry(RadarDescriptor radardescriptor, Player player)
        {
            buydescription = new BuyDes(radardescriptor.Text, false);

            // A FishIndex of -1 means text only. In that case simplefish stays null and is skipped
            // when drawing and laying out.
            if (radardescriptor.FishIndex > -1)
            {
                simplefish = new SimpleFishIcon(player, radardescriptor.FishIndex);
                simplefish.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            }

            Frame = new GameObject();
            Frame.DrawRect = Game1.WHitePixelRect;
            Frame.SetAllColours(0.7f, 0.7f, 0.9f);
            Frame.SetDrawOriginToCentre();
            // The frame is a white pixel tinted pale blue at 20% alpha, which vScale stretches
            // into a background box.
            Frame.SetAlpha(0.2f);

        }

        public void DrawRadarTextEntry(Vector2 Offset, bool DrawFrame)
        {
            if (DrawFrame)
            {
                Frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + LocalPosition + buydescription.Position,vScale);
            }
            buydescription.DrawBuyDes(Offset + LocalPosition, 1);
            if (simplefish != null)
            {
                simplefish.DrawSimpleFishIcon(Offset + LocalPosition + buydescription.Position);
            }
        }

        public void SetPositionsOnRotate(ref float MaxDrag)
        {

            LocalPosition.Y = MaxDrag;
            buydescription.SetPositionsOnRotate();
            MaxDrag += buydescription.GetParagraphHeight();

            if (simplefish != null)
            {
                simplefish.SetPositionsOnRotate();
                simplefish.vLocation.X = 0;
                simplefish.vLocation.Y = 80* Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;



            }

            Frame.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            Frame.vLocation.Y = buydescription.GetParagraphHeight();
            // The box is 800 wide and 40 taller than the paragraph; for example, a 120-high
            // paragraph gets a 160-high frame.
            vScale = new Vector2(800  , buydescription.GetParagraphHeight());
            vScale.Y += 40;
        }
    }
}
