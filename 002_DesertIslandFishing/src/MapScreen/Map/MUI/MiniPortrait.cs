/*
 * Draws a small hero portrait beside a map position, popping it in when selected and shrinking it
 * away when deselected. SelectThisOne starts the animations, UpdateMiniPortrait advances them, and
 * DrawMiniPortrait multiplies their values into the drawn scale. SetPositionsOnRotate must run
 * before drawing: BaseScale starts at 0, and a zero scale is never drawn.
 */
using Microsoft.Xna.Framework;

using SEngine;
using SEngine.Rendering;
using SEngine.Lerp;

using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.MapScreen.Map.MUI
{
    internal class MiniPortrait : GameObject
    {
        public MiniPortrait(bool IsLocked, Hero_Or_FriendName hero, bool _IsLeft, bool _IsTop)
        {
            ExitLerper = new LerpHandler_Float();
            
            IsLeft = _IsLeft;
            IsTop = _IsTop;
            
            // A locked portrait passes Hero_Or_FriendName.Count instead of the hero, so every
            // locked portrait gets the same rectangle.
            if (IsLocked == true)
            {
                DrawRect = FakeFriends.GetUTradeHeroPotraitRectangle(Hero_Or_FriendName.Count);
            }
            else
            {
                DrawRect = FakeFriends.GetUTradeHeroPotraitRectangle(hero);
            }
            SetDrawOriginToCentre();
        }
        
        public void SelectThisOne(bool _Selected)
        {
            Selected = _Selected;

            // Selecting creates a fresh PopLerper each time, which restarts the pop. ExitLerper is
            // set with 1 and 1 here but with 1 and 0 when deselecting. Its Value is a factor of
            // the drawn scale, so these calls decide how far the portrait shrinks.
            if (Selected == true)
            {
                Plerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f);
                ExitLerper.SetLerp(true, 1f, 1f, 3f, false);
            }
            else
            {
                ExitLerper.SetLerp(true, 1f, 0f, 4f, true);
            }
        }
        
        
        public void UpdateMiniPortrait(float DeltaTime)
        {
            // Both lerpers stay idle until the first SelectThisOne(true) creates Plerper, so a
            // portrait that was never selected neither animates nor draws.
            if (Plerper != null)
            {
                Plerper.OnUpdate(DeltaTime);
                ExitLerper.UpdateLerpHandler(DeltaTime);
            }
        }
        
        public void DrawMiniPortrait(Vector2 Position, float ScaleMultiplier)
        {
            if (Plerper != null)
            {
                scale = Plerper.CurrentValue * BaseScale * ExitLerper.Value* ScaleMultiplier;
                // Drawing is skipped once the product reaches zero or below, as it does after the
                // exit shrink or before SetPositionsOnRotate has set BaseScale.
                if (scale > 0)
                {
                    Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position + SideWaysOffset, scale, fAlpha);
                }
            }
        }
        
        public void SetPositionsOnRotate()
        {
            BaseScale = OrientationMath.GetScaleToMatchRotation(6f/2f, false);
            // Example: a left, bottom portrait ends at (-100, 10) before the landscape factor, and
            // a right, top one at (100, -15).
            SideWaysOffset = new Vector2(100,-15); //this will be fliped for the Left unlock, might solve in +ve domain
            if (IsLeft == true)
            {
                SideWaysOffset.X *= -1;
            }
            if (IsTop == false)
            {
                SideWaysOffset.Y += 25;
            }
            if (Orientation.IsLandscape)
            {
                SideWaysOffset.X *= FlagSettings.ScaleFactorForSteam;
            }
        }

        
        PopLerper Plerper;
        bool IsLeft;
        
        public bool Selected;
        
        float BaseScale;
        Vector2 SideWaysOffset;
        
        LerpHandler_Float ExitLerper;
        
        bool IsTop;
        
    }
}
