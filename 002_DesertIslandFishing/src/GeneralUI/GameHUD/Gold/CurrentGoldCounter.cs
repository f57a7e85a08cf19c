/*
 * Shows the player's coin or pearl total as a number that animates toward the inventory amount.
 * The constructor picks the currency once, caches the current amount and starts the NumberLerp
 * there. Each update polls the inventory and retargets the lerp only when the amount differs from
 * the cached one. Drawing truncates the lerp's in-between value to a whole number, using the font
 * and scale chosen in SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using System;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD.Gold
{
    class CurrentGoldCounter : GameObject
    {

        /// <summary>
        /// Last inventory amount seen; each update compares against it to detect a change.
        /// </summary>
        int Value;
        NumberLerp numberlerper;
        Boolean IsPearls;
        Boolean IsDark;
        Boolean UseSmallFont;
        
        public CurrentGoldCounter(Player player, Boolean _IsPearls)
        {
            IsDark = false;
            IsPearls = _IsPearls;
            if (IsPearls)
            {
                Value = player.inventory.GetPl(true);
                SetAllColours(202.0f / 255.0f, 246.0f / 255.0f, 255.0f / 255.0f);
            }
            else
            {
                Value = player.inventory.GetCoins(true);
                SetAllColours(1f, 197.0f / 255.0f, 58.0f / 255.0f);
            }
            numberlerper = new NumberLerp();
            // Starting the lerp at the current amount means no count-up plays when the counter is
            // created.
            numberlerper.SetBasicNumberAndTarget(Value, 1f);

        }

        public void SetDark()
        {
            IsDark = true;
            // Replaces the currency tint; a later SetPositionsOnRotate with the small version
            // overrides this with white.
            SetAllColours(Aquarium.Environment.FishTanks.TankUI.TankViewer.TankSummary.TextCly);
        }

        public void UpdateCurrentGoldCounter(float DeltaTime, Player player)
        {
            numberlerper.UpdateNumberLerp(DeltaTime);
            if (IsPearls)
            {
                // Example: with a cached 100 and an inventory of 150, Value becomes 150 and the
                // lerp is retargeted to 150; an unchanged amount leaves the lerp alone.
                if (player.inventory.GetPl(true) != Value)
                {
                    Value = player.inventory.GetPl(true);
                    numberlerper.SetNewValue(Value);
                }
            }
            else
            {
                if (player.inventory.GetCoins(true) != Value)
                {
                    Value = player.inventory.GetCoins(true);
                    numberlerper.SetNewValue(Value);
                }
            }
        }

        public void DrawCurrentGoldCounter(Vector2 Offset)
        {
            // Font Call
            if (!UseSmallFont)
            {
                // The cast truncates the transitioning value, so 149.7 is shown as 149.
                TextFunctions.DrawTextWithDropShadow(((int)(numberlerper.CurrentTransitioningValue)).ToString(), scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(((int)(numberlerper.CurrentTransitioningValue)).ToString(), scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }
        }

        public void SetPositionsOnRotate(Boolean IsSmallVersion)
        {
            UseSmallFont = IsSmallVersion;
            if (UseSmallFont)
            {
                // The small version uses scale 3 and white text, overriding both the currency tint
                // and any dark tint.
                scale = Rendering.OrientationMath.GetScaleToMatchRotation(3f);
                SetAllColours(1f, 1f, 1f);
            }
            else
            {
                scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);
                if (Orientation.IsLandscape)
                {
                    // The extra FlagSettings factor applies only to the large counter in
                    // landscape.
                    scale *= FlagSettings.ScaleFactorForSteam;
                }
            }
        }

    }
}
