/*
 * Plays the fishing hero's animations in step with its rod. Each action (cast, catch, line snap or
 * standing) fetches a sprite-strip rectangle and frame counts from HeroData and starts the
 * matching rod animation. UpdateIngameHero then lets the rod advance. For the snap and catch
 * states, HeroData sets the hero's rectangle for each rod frame. In other states, the hero steps
 * through its strip once the rod has passed a set number of frames. The second player is a mirror
 * image of the first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.FishingGameMode.FishCatch;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.Heroes
{
    class InGameHero
    {
        Character hero;
        Rod rod;
        int RodAnimationFraesBeforeCharacterAnimated;
        int Frame;
        Rectangle BaseRect;
        int maxframes;
        Hero_Or_FriendName HeroToUse;
        float XDrawOriginModifier;
        bool IsSecondPlayer;

        public InGameHero(Hero_Or_FriendName heroToUse, Player player, bool _IsSecondPlayer)
        {
            BaseRect = HeroData.GetHeroRectangle(heroToUse, AnimationType.Walk, out RodAnimationFraesBeforeCharacterAnimated, out maxframes, out XDrawOriginModifier);
            Frame = 0;
            hero = new Character(BaseRect, Game1.Rnd, SceneData.PixelScale, 300f, 1, false, 4, 0.08f);
            hero.SetTextureToUse(AssetContainer.SpriteSheet);
            hero.WillWorldOffsetDraw = true;
            
            // The first player stands left of centre. The second is mirrored to the right and
            // faces the other way.
            hero.FacingRightMultiplier = -1f;
            hero.vLocation.X = -150f;
            HeroToUse = heroToUse;
            rod = new Rod(heroToUse, player, _IsSecondPlayer);
            IsSecondPlayer = _IsSecondPlayer;
            if (_IsSecondPlayer)
            {
                hero.FacingRightMultiplier = 1f;
                hero.vLocation.X = -hero.vLocation.X;
            }
        }
        public void CancelCast()
        {
            SetStanding();
        }
        private void SetStanding()
        {
            BaseRect = HeroData.GetHeroRectangle(HeroToUse, AnimationType.Walk, out RodAnimationFraesBeforeCharacterAnimated, out maxframes, out XDrawOriginModifier);
            hero.DrawRect = BaseRect;
            rod.SetStanding();
        }
        public void Cast(Player player)
        {
            // Casting again after a snap first resets the hero to the standing strip and restores
            // its bottom-centre origin before the cast strip is loaded.
            if (rod.currentanimationstate == AnimationType.Snap)
            {
                SetStanding();
                hero.SetDrawOriginToPoint(SEngine.DrawOriginPosition.BottomCentre);
            }
            rod.StartCast(player); 
            BaseRect = HeroData.GetHeroRectangle(HeroToUse, AnimationType.Cast, out RodAnimationFraesBeforeCharacterAnimated, out maxframes, out XDrawOriginModifier);
            Frame = 0;
            hero.DrawRect = BaseRect;
        }

        public void Catch(CatchCalculator.FishDrop fishdrop, bool _LineBreak, bool _Escape)
        {
            // Either failure skips the catch animation entirely and plays the line snap instead.
            if (_LineBreak | _Escape)
            {
                LineBreak();
                return;
            }
            rod.StartCatch(fishdrop);
            BaseRect = HeroData.GetHeroRectangle(HeroToUse, AnimationType.Catch, out RodAnimationFraesBeforeCharacterAnimated, out maxframes, out XDrawOriginModifier);
            Frame = 0;
            hero.DrawRect = BaseRect;
        }

        public void LineBreak()
        {
            SetStanding();
            HeroData.SetPreciseRectangleFroHeroSnap(HeroToUse, this.hero, rod.CurrentFrame);
            hero.DrawRect = BaseRect;
            rod.SetLineSnap();
        }

        public Vector2 GetEndOfRodPositionInWorldSpace()
        {
            // This uses FishCatchManager's static offset, so the result follows the current catch
            // frame of whichever fish is on the line.
            return hero.vLocation + FishCatchManager.GetRodSIzeToHook();
        }

        public void UpdateIngameHero(float DeltaTime, ContentManager contentmanager, Player player)
        {
            bool IsTugging = GameFlags.IsTuggingTheFish;
            
            // Nothing changes unless the rod's update returns true. The snap and catch states pass
            // the hero's rectangle to HeroData for the rod's current frame and then return, so
            // they skip the strip stepping below.
            if (rod.UpdateRod(DeltaTime, player, contentmanager))
            {
                if (rod.currentanimationstate == AnimationType.Snap)
                {
                    HeroData.SetPreciseRectangleFroHeroSnap(HeroToUse, this.hero, rod.CurrentFrame);
                    return;
                }
                else if (rod.currentanimationstate == AnimationType.Catch)
                {
                    HeroData.SetPreciseRectangleFroHeroCaughtFish(HeroToUse, this.hero, rod.CurrentFrame);
                    return;
                }
                else if (rod.currentanimationstate == AnimationType.Catch_SwitchingFromBiteToPull)
                {
                    HeroData.SetPreciseRectangleForHeroBiteToPull(HeroToUse, this.hero, rod.CurrentFrame);
                    return;
                }
                else if (rod.currentanimationstate == AnimationType.Catch_SwitchingFromPullToBite)
                {
                    HeroData.SetPreciseRectangleForHeroPullToBite(HeroToUse, this.hero, rod.CurrentFrame);
                    return;
                }
                else if (rod.CurrentFrame + 1 > RodAnimationFraesBeforeCharacterAnimated)
                {
                    if (Frame + 1 < maxframes)
                    {
                        Frame += 1;
                        hero.DrawRect = BaseRect;
                        // Frames sit side by side in the sheet with a 1-pixel gap between them, so
                        // in a strip 20 wide, frame 2 is at BaseRect.X + 42.
                        hero.DrawRect.X += (BaseRect.Width + 1) * Frame;  // plus 1 for the space between sprites
                    }
                }
            }
        }
        public void DrawInGameHero()
        {
            hero.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.springFont, Vector2.Zero, true, true);
            rod.DrawRod(hero.vLocation);
        }
        public void SetPositionsOnRotate()
        {
            this.hero.vLocation.X = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(-80, false);
            this.hero.vLocation.Y = WorldData.GetFLoorHeight();
            hero.scale = SceneData.GetPixelScaleForRotation();
            // The origin is reset before the per-hero modifier is added, so the X shift is applied
            // once per layout instead of accumulating.
            hero.SetDrawOriginToPoint(SEngine.DrawOriginPosition.BottomCentre);
            rod.scale = this.hero.scale;
            this.hero.DrawOrigin.X += XDrawOriginModifier;
            if (IsSecondPlayer)
            {
                // Mirroring comes last because X was just recomputed for the first player's side.
                this.hero.vLocation.X = -hero.vLocation.X;
            }
        }
    }
}
