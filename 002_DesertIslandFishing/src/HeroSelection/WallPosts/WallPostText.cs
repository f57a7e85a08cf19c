/*
 * Lays out and draws a wall post's body as a paragraph placed below the heading.
 * SetPositionsOnRotate rebuilds the paragraph for the current orientation and must run before
 * drawing, since paragraph is created only there; it also sets HeightOfParagraph for the caller's
 * layout.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine;
using SEngine.Text;
using SEngine.Rendering;


namespace DesertIslandFishing.HeroSelection.WallPosts
{
	class WallPostText
	{
		public ParagraphTeletext paragraph;
		Vector2 TextLoc;
		public float HeightOfParagraph;
		string MasterText;
		Vector2 Position;
		public WallPostText(string Text)
		{
			MasterText = Text;
		}
		public void UpdateWallPostText()
		{
		}

		public void DrawWallPostText(Vector2 Offset)
		{
			paragraph.DrawParagraphTeletext (AssetContainer.springFont, AssetContainer.pointspritebatch, (Offset + Position), false);
		}

		public void SetPositionsOnRotate(float WidthOfTop)
		{
			paragraph = new ParagraphTeletext(false);

			float scale = AssetContainer.TextScaleThree;
			// The landscape width undoes the text scale: with TextScaleThree at 1.5, ReverseScale
			// is 2 and MaxWidth is 442.
			float ReverseScale = 3f / scale;

			float MaxWidth = (221 * ReverseScale);
			if (!Orientation.IsLandscape)
			{
				MaxWidth = (135 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
				scale =  OrientationMath.GetScaleToMatchRotation(3f,false);
			}
			paragraph.SetUpParagraph (AssetContainer.springFont, MasterText, MaxWidth, scale, TextSettings.LineHeightMultiplier);
			paragraph.AutoCompleteParagraph ();

			// WidthOfTop is used as the vertical start, putting the paragraph that far below the
			// post's origin.
			Position.Y = WidthOfTop;
			Position.X = 10;
			HeightOfParagraph = paragraph.GetHeightOfParagraph();

			paragraph.linemaker.SetAllColours(ColourData.PixonaDarkGray);
		}
	}
}
