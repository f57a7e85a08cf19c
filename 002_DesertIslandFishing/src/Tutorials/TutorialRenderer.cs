/*
 * Wraps one InfoBoxManager message in a slide-in. A float lerp starts at -1 or +1, and the box is
 * drawn offset horizontally by that value times 1024. The text box itself only updates once the
 * lerp value is exactly 0. Tutorials build a new instance for each message and call
 * SetPositionsOnRotate after rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.GameHUD;
namespace DesertIslandFishing.Tutorials
{
    class TutorialRenderer
    {
        InfoBoxManager infobox;
        LerpHandler_Float lerper;

        float Origin;
        string BaseText;
        public TutorialRenderer(string DrawThis, bool FromLeft = true)
        {
            BaseText = DrawThis;
            infobox = new InfoBoxManager(DrawThis, 400, ColourData.TextBoxBlue,"XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            lerper = new LerpHandler_Float();
            // FromLeft gives -1, so at a Value of -0.5 the box is drawn 512 units left of
            // Position.
            if (FromLeft) { Origin = -1; } else { Origin = 1; }
            lerper.SetLerp(true, Origin, 0, 3, false);
        }
        
        public void SetYellow()
        {
            infobox.SetYellow();
        }
        public void FullLeprOn()
        {
            lerper.Value = lerper.TargetValue;
        }
        public bool CheckComplete()
        {
            return infobox.CheckComplete();
        }

        public void UpdateTutorialRenderer(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // The text only advances once the slide has settled at exactly 0.
            if (lerper.Value == 0)
            {
                infobox.UpdateInfoBoxManager(DeltaTime);
            }
            
        }
        public bool TryToComplete_ReturnTrueIfAlradyComplete()
        {
            return infobox.TryToComplete_ReturnTrueIfAlradyComplete();
        }
        public void DrawTutorialRenderer(Vector2 Position)
        {
            DrawTutorialRenderer(Position, AssetContainer.pointspritebatch);
        }
        public void DrawTutorialRenderer(Vector2 Position, SpriteBatch spritebatch)
        {
            // Values of exactly -1 or 1 draw nothing, which hides the box before the slide starts.
            if (lerper.Value == -1 || lerper.Value == 1)
            {
                return;
            }
                infobox.DrawInfoBoxManager(new Vector2(lerper.Value * 1024f, 0) + Position, 1f, spritebatch);
        }
        public float GetTextBoxWidth()
        {
            return infobox.GetTextBoxWidth();
        }
        public void SetPositionsOnRotate()
        {
            // Rebuilds the box from BaseText in blue, so an earlier SetYellow does not carry over.
            infobox = new InfoBoxManager(BaseText, 400, ColourData.TextBoxBlue, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
        }
    }
}
