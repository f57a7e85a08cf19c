/*
 * Draws one side of the cloud save comparison: a grey background box, a heading, catch information
 * comparing this player with the other, and a button. Its vertical position is a lerp value times
 * the background height. The cloud panel slides in from above (-1 to 0) and the local one from
 * below (1 to 0), and Exit sends each back the way it came. The owner polls ExitDone to know when
 * the panel has left, and UpdateComparrisonPanel reports presses of the panel's button.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.PalmPilot.Options.CloudSave.ComapreContents;
namespace DesertIslandFishing.PalmPilot.Options.CloudSave
{
    class ComparrisonPanel : GameObject
    {
        ComapreContents.CloudHeading cloudheading;
        bool IsCloudPlayer;
        CatchInfo catchinfo;
        Vector2 Location;
        Vector2 vScale;

        LerpHandler_Float lerper;

        CloudButton cloudbutton;
        Vector2 ButtonOffset;

        public ComparrisonPanel(Player thisplayer,bool _IsCloudPlayer,Player otherplayer)
        {
            DrawRect = Game1.WHitePixelRect;
            // With the origin at the bottom centre, Location marks the box's bottom-centre point.
            base.SetDrawOriginToPoint(SEngine.DrawOriginPosition.BottomCentre);
            base.SetAllColours(0.8f, 0.8f, 0.8f);

            IsCloudPlayer = _IsCloudPlayer;

            cloudheading = new ComapreContents.CloudHeading(IsCloudPlayer);
            catchinfo = new ComapreContents.CatchInfo(thisplayer,otherplayer);

            lerper = new LerpHandler_Float();

            if (_IsCloudPlayer)
            {
                lerper.SetLerp(true, -1f, 0f, 3f, false);
                Location = new Vector2(AssetContainer.BGSpriteWidth / 4, 100f);
            }
            else
            {
                lerper.SetLerp(true, 1f, 0f, 3f, false);
                Location = new Vector2(AssetContainer.BGSpriteWidth * 3 / 4, 100f);
            }

            cloudbutton = new CloudButton(_IsCloudPlayer);
        }

        public void Exit()
        {
            if (IsCloudPlayer)
            {
                lerper.SetLerp(false, 0, -1f, 3f, true);
            }
            else
            {
                lerper.SetLerp(false, 0, 1f, 3f, true);
            }
        }

        public bool ExitDone()
        {
            // True when the lerp value sits at either end, which for an exiting panel means it has
            // fully left the screen.
            return (lerper.Value == -1f || lerper.Value == 1f);
        }

        public bool UpdateComparrisonPanel(float DeltaTime, Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // The button is hit-tested at the slid position; at a lerp value of 0.5 it is half a
            // background height below its resting place.
            Vector2 Offset = new Vector2(0, lerper.Value * AssetContainer.BGSpriteHeight);

          return  cloudbutton.UpdateCloudButton(Offset + Location + ButtonOffset, player); 
        }

        public void DrawComparrisonPanel(Vector2 Offset)
        {
            Offset = new Vector2(0, lerper.Value * AssetContainer.BGSpriteHeight);
           Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset+Location, vScale);

           catchinfo.DrawCatchInfo(Location + Offset);
            cloudbutton.DrawCloudButton(Offset + Location + ButtonOffset);

            cloudheading.DrawCloudHeading(Offset + Location);
        }

        public void SetPositionsOnRotate()
        {
            // Draw scale for the background box; vScale is set only here.
            vScale = new Vector2(430f, 500f);
            catchinfo.SetPositionsOnRotate();
            if (IsCloudPlayer)
            {
                // The cloud panel sits a quarter width in from the left, plus LeftSpace, and the
                // local panel mirrors it from the right. With a width of 800 and a LeftSpace of
                // 20, they land at x 220 and x 580.
                Location = new Vector2(AssetContainer.BGSpriteWidth / 4 + GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace,
                    GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight +
                    50f);
            }
            else
            {
                Location = new Vector2(AssetContainer.BGSpriteWidth - (AssetContainer.BGSpriteWidth / 4 + GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace),
                GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight +
               50f);
            }

            // The button's vertical distance below Location comes from the orientation helper for
            // a 500 spacing.
            ButtonOffset.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(500f);
            cloudbutton.SetPositionsOnRotate();
            cloudheading.SetPositionsOnRotate();
        }
    }
}
