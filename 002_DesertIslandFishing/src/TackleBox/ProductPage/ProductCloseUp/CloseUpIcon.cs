/*
 * Draws a large icon of one product on the product page, choosing the source rectangle and sheet
 * by product type, with a shared white square behind it. Bait and hook read their rectangles from
 * the hook and bait data and mark the icon inactive when the index is past the end of the list.
 * Rods, fish, pearls and gold set their own sheet. A fish that has not been caught is drawn as a
 * dark silhouette. SetPositionsOnRotate sizes both the icon and the shared frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using DesertIslandFishing.TackleBox.RowContainer;

namespace DesertIslandFishing.TackleBox.ProductPage.ProductCloseUp
{
    class CloseUpIcon:GameObject
    {
        /// <summary>
        /// Created once and shared by every instance, so the last layout call sets its scale for
        /// all of them.
        /// </summary>
        static GameObject  WhiteFrame;
        ProductType producttype;

        //if the product is not a rod, bait, hook or fish. Then it is a resourece. We need this becasue woe dont have a resource interface yet and they use different sheets.
        Texture2D drawWithThis;
        public CloseUpIcon(ProductType _producttype, Player player, int LocalArrayIndex, bool ForceSmallRectangle = false)
        {
            // Bait and hook keep this default sheet. Any type not handled below also keeps it,
            // along with the default DrawRect.
            drawWithThis = AssetContainer.BaitSheet;
            producttype = _producttype;

            if(WhiteFrame == null)
            {
                WhiteFrame = new GameObject();
                WhiteFrame.DrawRect = Game1.WHitePixelRect;
                WhiteFrame.SetDrawOriginToCentre();
            }

            if(producttype == ProductType.Bait)
            {
                // An index past the end of the list leaves DrawRect unset and the icon inactive.
                bActive = true;
                if(LocalArrayIndex < player.livestats.hookbaitdata.Baits.Count)
                {
                    // The small rectangle is used only when the caller forces it, and the large
                    // one otherwise.
                    if(ForceSmallRectangle == true)
                    {
                        DrawRect = player.livestats.hookbaitdata.Baits[LocalArrayIndex].GetSmallRectangle();
                    }
                    else
                    {
                        DrawRect = player.livestats.hookbaitdata.Baits[LocalArrayIndex].GetLargeRectangle();
                    }
                }
                else
                {
                    bActive = false;
                }
            }
            else if(producttype == ProductType.Hook)
            {
                bActive = true;
                if (LocalArrayIndex < player.livestats.hookbaitdata.Hooks.Count)
                {
                    if (ForceSmallRectangle == true)
                    {
                        DrawRect = player.livestats.hookbaitdata.Hooks[LocalArrayIndex].GetSmallRectangle();
                    }
                    else
                    {
                        DrawRect = player.livestats.hookbaitdata.Hooks[LocalArrayIndex].GetLargeRectangle();
                    }
                }
                else
                {
                    bActive = false;
                }
            }
            else if (producttype == ProductType.Rods)
            {
                DrawRect = Rods.RodData.rod_entries[LocalArrayIndex].IconRect;
                drawWithThis = AssetContainer.RodSheet_StartigRod;
            }
            else if(producttype == ProductType.Fish)
            {
                DrawRect = player.fishdata.fish[LocalArrayIndex].IconRect;

                // An uncaught fish is drawn black at 0.8 alpha.
                if(player.collection.collectionentries[LocalArrayIndex].HasBeenCaughtAtLeastOnce() == false)
                {
                    SetAllColours(0f, 0f, 0f);
                    SetAlpha(0.8f);
                }
                drawWithThis = AssetContainer.FishTexture;
            }
            else if(producttype == ProductType.Pearls)
            {
                // Pearls and gold use fixed rectangles on the general sprite sheet.
                DrawRect = new Rectangle(736,375,80,75);
                drawWithThis = AssetContainer.SpriteSheet;
            }
            else if(producttype == ProductType.Gold)
            {
                DrawRect = new Rectangle(538, 578, 47, 48);
                drawWithThis = AssetContainer.SpriteSheet;
            }
            SetDrawOriginToCentre();
        }

        public void DrawCloseUpIcon(Vector2 Offset, bool drawframe = true)
        {
            // The frame is optional and is drawn first, so the icon appears on top of it.
            if(drawframe == true)
            {
                WhiteFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation);
            }
            Draw(AssetContainer.pointspritebatch, drawWithThis, Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3);

            if(Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            // The frame's scale is 100 times the icon scale, including the landscape factor.
            WhiteFrame.scale = scale * 100;

            // Rods and fish are doubled after the frame has been sized, so the frame does not grow
            // with them.
            if (producttype == ProductType.Rods || producttype == ProductType.Fish)
            {
                scale *= 2;
            }

            
        }
    }
}
