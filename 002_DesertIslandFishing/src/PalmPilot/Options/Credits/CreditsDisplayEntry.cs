using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Options.Credits
{
	/// <summary>
	/// One centred line of the credits: a heading (larger, yellow, with a gap above it) or a name.
	/// </summary>
	class CreditsDisplayEntry : GameObject
	{
		private string Text;
		private bool IsHeading;

		public CreditsDisplayEntry(string _Text, bool _IsHeading) : base()
		{
			Text = _Text;
			IsHeading = _IsHeading;
			if (IsHeading)
				SetAllColours(1f, 0.85f, 0.2f);
		}

		/// <summary>
		/// Lines outside the device window are skipped.
		/// </summary>
		public void DrawCreditsDisplayEntry(Vector2 Offset)
		{
			float y = vLocation.Y + Offset.Y;
			if (y < -50f || y > 818f)
				return;
			TextFunctions.DrawJustifiedText(Text, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
		}

		/// <summary>
		/// Places the entry at the running height Y and moves Y below it.
		/// </summary>
		public void SetPositionsOnRotate(ref float Y)
		{
			scale = OrientationMath.GetScaleToMatchRotation(IsHeading ? AssetContainer.TextScaleFour : AssetContainer.TextScaleThree);
			float LineHeight = SpringFontUtil.MeasureString("A", AssetContainer.springFont).Y * scale;
			if (IsHeading)
				Y += LineHeight;
			vLocation = new Vector2(512f, Y);
			Y += LineHeight * 1.5f;
		}
	}
}
