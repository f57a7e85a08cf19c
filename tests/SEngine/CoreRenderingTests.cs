/*
 * Checks the engine's screen maths and small render helpers: where a GameObject lands on a
 * landscape or portrait screen, culling, depth-scaled camera follow, screen fades, one-shot and
 * pausing animations, and draw order by depth. Screen size, orientation, world origin and zoom
 * origin are static, so the class runs in a non-parallel collection and Dispose restores a 1024 x
 * 768 landscape screen with the origin at zero and scale 1 after every test. SetScreen is the one
 * way the tests change the resolution.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Xunit;

namespace Tests.SEngineTests
{
    // The screen globals are static; these tests change them, so they run apart from all others.
    [CollectionDefinition("SEngine screen globals", DisableParallelization = true)]
    public class SEngineScreenGlobals
    {
    }

    [Collection("SEngine screen globals")]
    public class CoreRenderingTests : IDisposable
    {
        /// <summary>
        /// Resolution must be set first because orientation and the screen ratio are derived from
        /// it; width &gt;= height counts as landscape, so a square screen is landscape.
        /// </summary>
        internal static void SetScreen(int width, int height)
        {
            global::SEngine.Game1.ScreenResolution = new Vector2(width, height);
            Orientation.SetLandscape(width >= height);
            RenderMath.SetUpScreenRatio();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so the next test in the collection sees the 1024 x
        /// 768 default.
        /// </summary>
        public void Dispose()
        {
            SetScreen(1024, 768);
            Sengine.WorldOriginandScale = new Vector3(0f, 0f, 1f);
            Sengine.ZoomOrigin = Vector2.Zero;
        }

        [Fact]
        public void DrawPositionFollowsScreenRatioInLandscape()
        {
            SetScreen(1920, 1080);
            // 512, 384 is the centre of the 1024 x 768 reference screen.
            GameObject go = new GameObject { vLocation = new Vector2(512f, 384f), scale = 2f, DrawRect = new Rectangle(0, 0, 10, 10) };
            GameObjectPositionCalculator calc = new GameObjectPositionCalculator();

            calc.SetPositions(go, new Vector2(0f, 0f), true);

            // The reference centre lands on the screen centre; sprites scale with the width
            // (1920 / 1024), so they cover 4/3 more reference units vertically.
            Assert.Equal(new Vector2(960f, 540f), calc.ScreenPosition);
            // 1920 / 1024 = 1.875, and times scale 2 that gives 3.75 on both axes.
            Assert.Equal(2f * 1.875f, calc.ScreenScale.X, 4);
            Assert.Equal(2f * 1.875f, calc.ScreenScale.Y, 4);
            // At 1.875 pixels per unit the 1080 pixel screen is 576 units tall, and 768 / 576 =
            // 4/3.
            Assert.Equal(4f / 3f, Sengine.ScreenRatioUpwardsMultiplier.Y, 4);
            Assert.True(calc.IsOnScreen);
        }

        [Fact]
        public void PortraitKeepsTheLandscapeReferenceAndSpritesShareOfWidth()
        {
            SetScreen(1080, 1920);
            GameObject go = new GameObject { vLocation = new Vector2(512f, 384f), DrawRect = new Rectangle(0, 0, 100, 10) };
            // GetScaleToMatchRotation turns 2 into the portrait scale; the asserts below fix its
            // effect on screen size.
            go.scale = OrientationMath.GetScaleToMatchRotation(2f);
            GameObjectPositionCalculator calc = new GameObjectPositionCalculator();

            calc.SetPositions(go, Vector2.Zero, false);

            Assert.False(Orientation.IsLandscape);
            // The game's platform is landscape (Flags), so portrait layouts span 1024 x 768 too.
            Assert.Equal(new Vector2(1024f, 768f), Sengine.ReferenceScreenRes);
            Assert.Equal(new Vector2(540f, 960f), calc.ScreenPosition);
            // A sprite 200 units wide keeps the share of the width it has in the 1024 wide
            // landscape layout, and its shape.
            Assert.Equal(200f / 1024f * 1080f, go.DrawRect.Width * calc.ScreenScale.X, 2);
            Assert.Equal(calc.ScreenScale.X, calc.ScreenScale.Y);
        }

        [Fact]
        public void OffScreenObjectIsCulled()
        {
            // x 2000 lies beyond the 1024 wide reference screen, so the 10 wide rect has no
            // visible part.
            GameObject go = new GameObject { vLocation = new Vector2(2000f, 100f), DrawRect = new Rectangle(0, 0, 10, 10) };
            GameObjectPositionCalculator calc = new GameObjectPositionCalculator();

            calc.SetPositions(go, Vector2.Zero, true);

            Assert.False(calc.IsOnScreen);
        }

        [Fact]
        public void DepthObjectsFollowTheCameraByTheirInvertedDepth()
        {
            GameObject near = new GameObject { vLocation = new Vector2(600f, 100f) };
            GameObject far = new GameObject { vLocation = new Vector2(600f, 100f) };
            // Depth 0.5 makes it follow half the camera's move: the 100 unit shift moves it 50,
            // while the near object moves the full 100.
            far.SetZDepth(0.5f);
            Vector2 nearBefore = RenderMath.TranslateWorldSpaceToScreenSpace(near.vLocation);
            Vector2 farBefore = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(far, true);

            Sengine.WorldOriginandScale = new Vector3(100f, 0f, 1f);

            Assert.Equal(-100f, RenderMath.TranslateWorldSpaceToScreenSpace(near.vLocation).X - nearBefore.X);
            Vector2 farAfter = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(far, true);
            Assert.Equal(-50f, farAfter.X - farBefore.X);
            // Y stays at 100 because the origin moved only in X.
            Assert.Equal(100f, farAfter.Y);
            // Screen x 500 plus the origin's 100 gives world x 600, the near object's position.
            Assert.Equal(near.vLocation, RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(500f, 100f)));
        }

        [Fact]
        public void ScreenFadeReportsBlackThenClears()
        {
            ScreenFade fade = new ScreenFade(new Rectangle(1, 1, 1, 1), false);

            fade.BeginFade(true);
            // FadeActive holds until alpha reaches 1; the 100 step bound ends the loop even if the
            // fade never completes.
            for (int i = 0; i < 100 && !fade.FadeToBlackComplete; i++)
            {
                Assert.True(fade.FadeActive);
                fade.UpdateScreenFade(0.05f);
            }

            Assert.True(fade.FadeToBlackComplete);
            Assert.Equal(1f, fade.fAlpha);
            Assert.False(fade.FadeActive);

            // Starting the fade back clears FadeToBlackComplete at once, before any update.
            fade.BeginFade(false);
            Assert.False(fade.FadeToBlackComplete);
            for (int i = 0; i < 100 && fade.FadeActive; i++)
            {
                fade.UpdateScreenFade(0.05f);
            }
            Assert.Equal(0f, fade.fAlpha);
            Assert.False(fade.FadeToBlackComplete);
        }

        [Fact]
        public void AnimationPlayedOnceStopsOnItsLastFrame()
        {
            AnimatedGameObject anim = new AnimatedGameObject();
            // Three 8 wide frames in a row from x 10 with a 1 pixel gap put frame 1 at x 19 and
            // frame 2 at x 28.
            anim.SetUpAnimation(new Rectangle(10, 20, 8, 8), 3, false, 0.1f, 0.1f, new Random(1));
            anim.PlayOnlyOnce = true;

            Assert.False(anim.UpdateAnimation(0.15f));
            Assert.Equal(new Rectangle(19, 20, 8, 8), anim.DrawRect);
            // 0.35 s in all passes three 0.1 s frames, so this update ends the single play and
            // returns true, resting on frame 2.
            Assert.True(anim.UpdateAnimation(0.2f));

            Assert.False(anim.IsAnimating);
            Assert.Equal(2, anim.Frame);
            Assert.Equal(new Rectangle(28, 20, 8, 8), anim.DrawRect);
        }

        [Fact]
        public void PausingAnimationRestsOnFrameZeroBetweenLoops()
        {
            Random rnd = new Random(3);
            AnimatedGameObject_RandomPauseRepeat anim = new AnimatedGameObject_RandomPauseRepeat();
            anim.SetUpAnimation(new Rectangle(0, 0, 4, 4), 2, false, 0.1f, 0.1f, rnd);
            // With these settings one loop of two 0.1 s frames is followed by a pause on frame 0
            // that still holds at 0.5 s and has ended by 1.1 s.
            anim.SetUpPauseSystem(1f, 1f, 1, 1, rnd);

            anim.UpdateAnimatedGameObject_RandomPauseRepeat(0.1f, rnd);
            anim.UpdateAnimatedGameObject_RandomPauseRepeat(0.1f, rnd);
            Assert.False(anim.IsAnimating);
            Assert.Equal(0, anim.Frame);

            anim.UpdateAnimatedGameObject_RandomPauseRepeat(0.5f, rnd);
            Assert.False(anim.IsAnimating);
            anim.UpdateAnimatedGameObject_RandomPauseRepeat(0.6f, rnd);
            Assert.True(anim.IsAnimating);
        }

        [Fact]
        public void DrawOrderPutsFurthestFirst()
        {
            List<GameObject> pieces = new List<GameObject> { new GameObject(), new GameObject(), new GameObject() };
            pieces[0].SetZDepth(0.2f);
            pieces[1].SetZDepth(0.8f);
            pieces[2].SetZDepth(0.5f);
            // Entries are indices into the list, returned in order of depth, highest first: 0.8,
            // 0.5, 0.2.
            ZDepthDrawSorter sorter = new ZDepthDrawSorter();

            sorter.AddNewEntryToList(0, pieces);
            sorter.AddNewEntryToList(1, pieces);
            sorter.AddNewEntryToList(2, pieces);

            Assert.Equal(new List<int> { 1, 2, 0 }, sorter.DrawOrder);
        }
    }
}
