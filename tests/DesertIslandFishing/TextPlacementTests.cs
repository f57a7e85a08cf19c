/*
 * Checks that SEngine text places a glyph on exactly the pixels a plain sprite covers at the same
 * point and scale, on the running game's graphics device. Both draws run on the game thread into
 * an off-screen target, and Lit reduces each to the bounding box of its lit pixels. The two boxes
 * must match while the window differs from the reference size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using Tests.SEngineText;
using Xunit;

namespace Tests.DesertIslandFishing
{
    /// <summary>SEngine text drawn on the running game's device, in its window's screen ratios.</summary>
    [Collection("Running game")]
    public class TextPlacementTests
    {
        readonly RunningGame game;
        public TextPlacementTests(RunningGame game) { this.game = game; }

        [Fact]
        public void TextAtAReferencePointCoversTheSamePixelsAsASpriteThere()
        {
            Rectangle[] boxes = game.OnGameThread(() =>
            {
                GraphicsDevice device = game.Game.GraphicsDevice;
                // One small white texture serves both as the test font's glyph sheet and as the
                // sprite's source, so any difference in the boxes comes from placement alone.
                Texture2D white = new Texture2D(device, 16, 9);
                Color[] fill = new Color[16 * 9];
                Array.Fill(fill, Color.White);
                white.SetData(fill);
                SpringFont font = new SpringFont();
                font.AddFontBase(new FontSet_Test());
                font.SetTexture("Fonts/Test", white);
                Vector2 point = new Vector2(300f, 400f);
                // The sprite is the glyph 'A' (5 x 9), centred on the point's height as glyphs are.
                GameObject sprite = new GameObject { vLocation = point, scale = 3f, DrawRect = new Rectangle(4, 0, 5, 9), DrawOrigin = new Vector2(0f, 4.5f) };
                // Text and sprite share the point and the scale of 3, so matching boxes mean the
                // text moves and scales as sprites do.
                TextObject text = new TextObject { vLocation = point, scale = 3f };
                text.SetText("A", font, false, false, false, null);
                return new[] { Lit(device, sb => sprite.Draw(sb, white)), Lit(device, sb => text.DrawText(font, sb, Vector2.Zero, false)) };
            });

            // The window is not the reference size, so the sprite is moved and scaled (by PixelScale).
            Assert.NotEqual(Vector2.One, game.OnGameThread(() => Sengine.ScreenRatio));
            // Both the text and the sprite must light the same bounding box.
            Assert.Equal(boxes[0], boxes[1]);
        }

        /// <summary>The pixels a draw lights, as a bounding box.</summary>
        static Rectangle Lit(GraphicsDevice device, Action<SpriteBatch> draw)
        {
            Viewport viewport = device.Viewport;
            // The target matches the viewport size so the pixel index maps to viewport
            // coordinates; both target and batch are disposed after the read.
            using (RenderTarget2D target = new RenderTarget2D(device, viewport.Width, viewport.Height))
            using (SpriteBatch batch = new SpriteBatch(device))
            {
                device.SetRenderTarget(target);
                device.Clear(Color.Black);
                // Point sampling keeps scaled texels as hard-edged blocks, so the box edges are
                // not blurred by filtering.
                batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp);
                draw(batch);
                batch.End();
                // The target is unbound before its pixels are read back and the device returns to
                // drawing to the screen.
                device.SetRenderTarget(null);
                Color[] pixels = new Color[viewport.Width * viewport.Height];
                target.GetData(pixels);
                int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
                for (int i = 0; i < pixels.Length; i++)
                {
                    // On the black background, a red channel above 128 counts a pixel as lit.
                    if (pixels[i].R > 128)
                    {
                        // Row-major index to coordinates; with a width of 1024, index 2050 gives x
                        // 2 and y 2.
                        int x = i % viewport.Width, y = i / viewport.Width;
                        left = Math.Min(left, x); top = Math.Min(top, y); right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                    }
                }
                // The bounds are inclusive, so a box lit from x 10 to x 24 is 15 wide.
                return new Rectangle(left, top, right - left + 1, bottom - top + 1);
            }
        }
    }
}
