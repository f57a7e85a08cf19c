/*
 * Shows the icon of a caught fish or special drop, which pops up after a short delay between two
 * glow sprites and can be smashed. The constructor picks the sprite and base scale. After the
 * delay, each update sets the live scale to the pop lerper's value times that base scale and the
 * landscape modifier. The first TryToSmash creates a SmashController, and from then on every
 * update lets it shake, tint and finally explode the icon. Once it explodes, drawing hands over to
 * the controller's debris and reward icon instead of the fish.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using SEngine;
using SEngine.Lerp;
namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class FishCatchIcon : GameObject
    {
        PopLerper plerper;
        /// <summary>
        /// Seconds before the pop and glows start; the icon sprite is not drawn while this is above
        /// zero.
        /// </summary>
        float Delay;
        Microsoft.Xna.Framework.Graphics.Texture2D TextureToDrawWith;
        /// <summary>
        /// Base scale chosen in the constructor: 4 for special drops, 6 for a plain fish. The live
        /// scale is derived from it every frame once the delay is over.
        /// </summary>
        float TargetScale;
        /// <summary>
        /// Stays 1 in portrait; in landscape it shrinks or grows the icon by the engine's vertical
        /// screen-ratio reduction and ScaleFactorForSteam.
        /// </summary>
        float ScaleModifiers;
        Gloew glow;
        Gloew glowBig;
        /// <summary>
        /// Null until the first TryToSmash call, so update and draw test it before use.
        /// </summary>
        SmashController smashcontroller;
        public FishCatchIcon(FishDrop fishdrop)
        {
            glow = new Gloew(1);
            glowBig = new Gloew(2);
            glow.SetAlpha(false, 0.2f, 0, 1);
            glowBig.SetAlpha(false, 0.2f, 0,0.4f);
            Delay = 0.2f;
            if (fishdrop.specialdrop != SpecialDrop.None)
            {
                // Radar, CustomizationIcon and RateOurGame_CustomerSurvey use fixed sprite-sheet
                // rectangles, while the other listed drops reuse the fish's own icon rectangle.
                // All of them draw from FishTexture.
                switch (fishdrop.specialdrop)
                {
                    case SpecialDrop.PalmPilot:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.FishMap:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.Journal:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.Pixona:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.TackleBox:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.Aquarium:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.ShopIcon:
                        {
                            DrawRect = fishdrop.fish.IconRect;
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.Radar:
                        {
                            DrawRect = new Rectangle(345, 611, 35, 38);
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.CustomizationIcon:
                        {
                            DrawRect = new Rectangle(438, 847, 36, 43);
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }
                    case SpecialDrop.RateOurGame_CustomerSurvey:
                        {
                            DrawRect = new Rectangle(272, 456, 35, 37);
                            TextureToDrawWith = AssetContainer.FishTexture;
                            break;

                        }

                }
                // Special drops are shown smaller than an ordinary catch, at base scale 4 instead
                // of 6.
                scale = 4;
            }
            else 
            {
                DrawRect = fishdrop.fish.IconRect;
                TextureToDrawWith = AssetContainer.FishTexture;
                scale = 6;
            }
            SetDrawOriginToCentre();
            TargetScale = scale;
            ScaleModifiers = 1;
            if (Orientation.IsLandscape)
            {
                ScaleModifiers = Sengine.ScreenRationReductionMultiplier.Y*FlagSettings.ScaleFactorForSteam;
            }

            plerper = new PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0f,null);
        }
        /// <summary>
        /// Creates the controller lazily and forwards every tap. The controller's own life count
        /// decides which taps still have an effect.
        /// </summary>
        public void TryToSmash()
        {
            if (smashcontroller == null)
            {
                smashcontroller = new SmashController();
            }
            smashcontroller.DoSmash();

        }
        public void UpdateFishCatchIcon(float DeltaTime,Player player)
        {
            if (Delay > 0)
            {
                Delay -= DeltaTime;
            }
            // Tested separately from the countdown, so the frame that brings Delay to zero or
            // below already advances the pop, the glows and the scale.
            if (Delay <= 0)
            {
                glowBig.UpdateColours(DeltaTime);
                glow.UpdateColours(DeltaTime);
                plerper.OnUpdate(DeltaTime);
                scale =  plerper.CurrentValue*TargetScale*ScaleModifiers;
            }
            // The smash keeps updating regardless of the delay and receives this icon so it can
            // tint and explode it.
            if (smashcontroller != null)
            {
                smashcontroller.UpdateSmashController(DeltaTime, this,player);
            }
        }
        public void DrawFishCatchIcon(Vector2 Offset, Vector2 VerticalLerpOff)
        {
            // Once smashing has started, the glows are drawn before the shake offset is added, so
            // they stay still while the icon shakes. During the explosion the fish sprite is
            // skipped and the controller draws debris and the reward instead.
            bool ShouldDrawFish = true;
            if (smashcontroller != null)
            {
                glow.DrawGloew(Offset);
                glowBig.DrawGloew(Offset);
                Offset += smashcontroller.Offset;
                if (smashcontroller.IsExploding)
                {
                    ShouldDrawFish = false;
                    smashcontroller.DrawSmashController(Offset,VerticalLerpOff);
                }
            }
            if (Delay <= 0&& ShouldDrawFish)
            {
                glow.DrawGloew(Offset);
                glowBig.DrawGloew(Offset);
                Draw(AssetContainer.pointspritebatch, TextureToDrawWith, Offset);
            }
        }
        public void SetPositionsOnRotate()
        {
            // Restores the base scale, which the next update after the delay overwrites with the
            // pop value again. vLocation is zeroed so the icon's place comes only from the Offset
            // given to the draw call.
            scale = TargetScale;
            SetDrawOriginToCentre();
            if (Orientation.IsLandscape)
            {
                ScaleModifiers = Sengine.ScreenRationReductionMultiplier.Y*FlagSettings.ScaleFactorForSteam;
            }
            vLocation = Vector2.Zero;
            glow.SetPositionsOnRotate();
            glowBig.SetPositionsOnRotate();

        }
    }
}
