/*
 * Draws a hero's standing frame on the selection screen, styled by unlock status: revealed but
 * locked at half alpha, hidden as a black silhouette with a centred question-mark sprite over it.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.Post_Data;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Heroes;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
	class PortraitOfDude :GameObject
	{
		HeroUnlockStatus tradestate;


		GameObject QuestionMark;

		public PortraitOfDude(Hero_Or_FriendName heroname,HeroUnlockStatus _tradestate)
		{
			tradestate = _tradestate;
			DrawRect = FakeFriends.GetFriendDisplayRectangle (heroname);
			int SheetLocation = 0;
			int NumberOfFeathergraphSprites = 0;
			float FrameRate = 0f;

			// The standing-animation region from HeroData is the one drawn; it replaces the
			// FakeFriends region set above.
			DrawRect = HeroData.GetHeroRectangle(heroname,AnimationType.Standing,out SheetLocation,out NumberOfFeathergraphSprites,out FrameRate);

			if (tradestate == HeroUnlockStatus.IsRevealed_butStillLocked)
			{
				this.SetAlpha (0.5f);
			}
			else if (tradestate == HeroUnlockStatus.IsHidden)
			{
				SetAllColours (0, 0, 0);
				QuestionMark = new GameObject ();
				QuestionMark.DrawRect = new Rectangle (291, 100, 10, 12);
				QuestionMark.SetDrawOriginToCentre ();

			}
			SetDrawOriginToCentre();
		}

		public void UpdatePortraitOfDude()
		{
		}
		public void DrawPortraitOfDude(Vector2 Offset)
		{
			Draw (AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);

			// The question mark exists only for hidden heroes and is drawn at the body's position,
			// both centred.
			if (QuestionMark != null) {
				QuestionMark.Draw (AssetContainer.pointspritebatch, AssetContainer.Device, vLocation + Offset);
			}
		}

		public void SetPositionOnRotate()
		{
			// The question mark's scale follows the body's so the two stay in proportion after
			// rotation.
			scale =  OrientationMath.GetScaleToMatchRotation(3f,false);
			if (QuestionMark != null) {
				QuestionMark.scale = scale;
			}
		}
	}
}
