/*
 * Casting prompt made of a swipe-to-cast pop text and an upward swipe hand, both centred
 * horizontally in reference-resolution space at heights 200 and 600. The owner calls update and
 * draw each frame, and each simply forwards to the two widgets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CastingMechanic
{
    class CastHudRender
    {
        GeneralUI.PopText poptext;
        GeneralUI.SwipeHand swipehand;
        public CastHudRender()
        {
            this.poptext = new GeneralUI.PopText(GameText.GameText.Text_SwipeToCast, AssetContainer.TextScaleTwo);

            this.poptext.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, 200);

            this.swipehand = new GeneralUI.SwipeHand(GeneralUI.Direction.Up);
            this.swipehand.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, 600);
        }

        public void UpdateCastHudRender(float DeltaTime)
        {
            this.poptext.UpdatePopText(DeltaTime);
            this.swipehand.UpdateSwipeHand(DeltaTime);
        }

        public void DrawCastHudRender()
        {
            this.poptext.DrawPopText();
            this.swipehand.DrawSwipeHand(Vector2.Zero);
        }
    }
}
