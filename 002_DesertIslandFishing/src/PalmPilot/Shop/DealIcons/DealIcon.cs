/*
 * Shows one shop deal as a sprite and reports taps on it. The constructor picks a source rectangle
 * and texture from the deal's icon type and centres the draw origin. SetPositionsOnRotate sets the
 * scale and X position from the current orientation. UpdateDealIcon and DrawDealIcon both add a
 * caller-supplied Offset to vLocation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.PalmPilot.Shop.DealIcons
{
    class DealIcon:GameObject
    {
        /// <summary>
        /// Extra scale factor multiplied in by SetPositionsOnRotate. It stays 1 except for the
        /// enlarged icons on the more-info page.
        /// </summary>
        float BaseMult = 1f;

        Texture2D texturetouse;
        WorldRenderer.Island.AmaDrone.Drone drone;
        /// <summary>
        /// IsMoreInfoPage only affects BaseMult; the icon type alone decides the sprite and
        /// texture.
        /// </summary>
        public DealIcon(PlayerDir.SData.SDtaEn sda, bool IsMoreInfoPage=false)
        { 
            DrawRect = GetDealRectangle(sda.thisShopIconType, out texturetouse);
            
            SetDrawOriginToCentre();

            if (IsMoreInfoPage)
            {
                if (sda.thisShopIconType == PlayerDir.SData.ThisShopIconType.SuperDroidPack
                    || sda.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.ResetAllMultipliers)
                {
                    // For example, if the orientation helper returns 0.8, these two icons end up
                    // at 0.8 × 3 = 2.4.
                    BaseMult = 3f;
                }
            }
        }

       

        public bool UpdateDealIcon(Vector2 Offset, float DeltaTime, Player player)
        {
            bool TryToBuy = false;

            // A first tap entry with X at zero or below is skipped without any hit test.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            if (SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height,
                player.player.touchinput.MultiTouchTapArray[0]))
            {
                TryToBuy = true;
                // Input is cleared only on a hit; a miss leaves the tap for other controls.
                player.ClearAllInput();
            }

            return TryToBuy;
        }

        /// <summary>
        /// Maps an icon type to a source rectangle and the texture that holds it. Types not listed
        /// keep the default rectangle on SpriteSheet, which is the same one SmallPearls uses. The
        /// first-time and sale variants of the monkey pack share one banner rectangle, and the two
        /// hermit pack variants share another.
        /// </summary>
        Rectangle GetDealRectangle(PlayerDir.SData.ThisShopIconType thisicontype,out Texture2D texturetouse)
        {
            texturetouse = AssetContainer.SpriteSheet;

            Rectangle rtdraw = new Rectangle(817, 380, 80, 70);

            switch (thisicontype)
            {
                case PlayerDir.SData.ThisShopIconType.SmallPearls:
                    { rtdraw = new Rectangle(817, 380, 80, 70); } break;
                case PlayerDir.SData.ThisShopIconType.MediumPearls:
                    { rtdraw = new Rectangle(736, 375, 80, 74); } break;
                case PlayerDir.SData.ThisShopIconType.BigPearls:
                    { rtdraw = new Rectangle(663, 368, 72, 81); } break;
                case PlayerDir.SData.ThisShopIconType.FirstTimeBuyerMonkeyPack:
                    { rtdraw = new Rectangle(626, 469, 167, 113); texturetouse = AssetContainer.BannerSheet; } break;

                case PlayerDir.SData.ThisShopIconType.MonkeySalepack:
                    {
                        rtdraw = new Rectangle(626, 469, 167, 113); texturetouse = AssetContainer.BannerSheet;
                    } break;

                case PlayerDir.SData.ThisShopIconType.FirstTimeBuyerHermitPack:
                    { rtdraw = new Rectangle(626, 355, 167, 113); texturetouse = AssetContainer.BannerSheet; } break;

                case PlayerDir.SData.ThisShopIconType.HermitSalepack:
                    {
                        rtdraw = new Rectangle(626, 355, 167, 113);
                        texturetouse = AssetContainer.BannerSheet;
                    } break;
                case PlayerDir.SData.ThisShopIconType.BuySelfHelpBook:
                    { rtdraw = new Rectangle(934, 523, 90, 101); texturetouse = AssetContainer.BannerSheet; } break;
                case PlayerDir.SData.ThisShopIconType.SwitchPearlsToGold:
                    {
                        rtdraw = new Rectangle(504, 174, 65, 85); texturetouse = AssetContainer.SpriteSheet;
                    } break;
                case PlayerDir.SData.ThisShopIconType.WatchAds:
                    {
                        rtdraw = new Rectangle(287, 761, 80, 67); texturetouse = AssetContainer.SpriteSheet;
                    } break;
                case PlayerDir.SData.ThisShopIconType.ResetAllMultipliers:
                    {
                        // ResetAllMultipliers and SuperDroidPack come from the Device texture
                        // rather than either sheet.
                        rtdraw = new Rectangle(145, 360, 72, 76); texturetouse = AssetContainer.Device;
                    } break;
                case PlayerDir.SData.ThisShopIconType.SuperDroidPack:
                    { rtdraw = new Rectangle(144, 437, 73, 62); texturetouse = AssetContainer.Device; } break;
            }

            return rtdraw;
        }

        /// <summary>
        /// Draws the drone instead of the sprite when one is set; otherwise draws the texture
        /// chosen in the constructor.
        /// </summary>
        public void DrawDealIcon(Vector2 Offset, SpriteBatch spritebatch)
        {
            if (drone != null)
            { 
                drone.DrawDroneForShop(spritebatch, Offset + vLocation);
            }
            else
            { 
               Draw(spritebatch, texturetouse, Offset);
            }
        }

        /// <summary>
        /// Resets X to 0, or to -300 when the icon is placed in the deal strip. Y is left as the
        /// caller set it. A drone, when set, is rescaled through its shop branch.
        /// </summary>
        public void SetPositionsOnRotate(bool OffsetToLeftForDealStrip=false)
        { 
             scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1f, false) * BaseMult; 
             vLocation.X = 0f;
             if (OffsetToLeftForDealStrip)
             { 
                 vLocation.X = -300f;
             }

             if (drone != null)
             { 

                 drone.SetPositionsOnRotate(true, 0f);
             }
        }
    }
}
