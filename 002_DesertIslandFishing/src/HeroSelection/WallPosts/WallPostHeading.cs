/*
 * Renders the heading line of a wall post about a trade between friends. An unread post shows a
 * placeholder with pulsing colour and alpha plus an exclamation icon; Read swaps in the full
 * sentence once and stops the pulsing. After each rotation SetPositionsOnRotate picks the text
 * scale and the row Height, and in portrait decides whether a StringScroller replaces the plain
 * text when the width is narrow.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Post_Data;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Text;

namespace DesertIslandFishing.HeroSelection.WallPosts
{
	class WallPostHeading : GameObject
	{
		public float Height;
		string FullText;
		public bool Expanded;
		bool HasBeenRead;
		string CurrentTextToDraw;
		ExclaimIcon exclaimicon;
		bool useScroller;
		StringScroller header;
		public WallPostHeading(Hero_Or_FriendName friend,PostType posttype,Hero_Or_FriendName SelectedHero,bool _HasBeenRead)
		{
			HasBeenRead = _HasBeenRead;
			// The sentence depends on whether the post's friend is the selected hero; in that case
			// the friend's sex picks one of two localized endings.
			if(SelectedHero == friend)
			{
				//Youve been tradedwith by X
				if(FakeFriends.GetSex(friend) == SEX.Male)
				{
					FullText = FakeFriends.GetName(friend) + " " + Localization.GetText(1428);
				}
				else{
					FullText = FakeFriends.GetName(friend) + " " + Localization.GetText(1429);
				}
			}
			else{
				//X has traded with Y
				FullText = FakeFriends.GetName(friend) + " " + Localization.GetText(1427);
			}

			Expanded = false;
			CurrentTextToDraw = FullText;
			SetAllColours(Vector3.Zero);
			if(!HasBeenRead)
			{
				// The icon exists only for posts unread at construction; HasBeenRead never goes
				// back to false, so update and draw can use it whenever the post is unread.
				exclaimicon = new ExclaimIcon();
				// Leading spaces push the placeholder right of the text origin, where the icon is
				// drawn with a centre-left origin.
				CurrentTextToDraw = "   " + Localization.GetText (1649);
			}
		}
		public void Read()
		{
			if (!HasBeenRead)
			{
				HasBeenRead = true;
				CurrentTextToDraw = FullText;
				this.SetAlpha (1);
				SetAllColours (0, 0, 0);
				// A fresh 100-wide scroller is built from the full sentence so portrait layouts
				// scroll it instead of the placeholder; it is drawn only while useScroller is set.
				header = new StringScroller(100f, CurrentTextToDraw, AssetContainer.springFont,1f, 1f, 0.2f, 0.2f, 0f, "...");
			}
		}
		public void UpdateWallPostHeading(float DeltaTime)
		{
			if (!HasBeenRead)
			{
				ColourCycle(0.8f, 0f,0f,0f,1f, 1f, 0f);
				AlphaCycle (0.8f, 1.0f, 0.6f);
				UpdateColours (DeltaTime);
				exclaimicon.UpdateExclaimIcon (DeltaTime);
			} else if (useScroller && header != null) {
				header.UpdateStringScroller (DeltaTime);
			}
		}
		public void DrawWallPostHeading(Vector2 Offset)
		{
			if (useScroller && header != null) {
				TextFunctions.DrawTextWithDropShadow (header.GetString (), scale, (vLocation + Offset), GetColour (), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
			} else {
				TextFunctions.DrawTextWithDropShadow (CurrentTextToDraw, scale, (vLocation + Offset), GetColour (), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
			}
			if(!HasBeenRead)
			{
				exclaimicon.DrawExclaimIcon (vLocation + Offset,scale);
			}
		}

		public void SetPositionsOnRotate()
		{
			scale = AssetContainer.TextScaleThree;

			vLocation.X = 10;
			vLocation.Y = 3;
			Height = 35;
			useScroller = false;

			if (!Orientation.IsLandscape)
			{
				scale = OrientationMath.GetScaleToMatchRotation (3f, false);
				scale = AssetContainer.RecalculateTextScale (scale);
				Height = 20f;
				// Width left beside the skills column with a 0.025 margin: a window of 1000 and a
				// column of 0.3 give 675, and a multiplier of 0.8 makes 540, which picks the
				// 140-wide scroller.
				float MaxWidth = MobileDeviceFrame.WindowWidth * (1f-(SceneData.GetWIdthForPixonaSkillsColumn() + 0.025f));
				if((MaxWidth*Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant) < 480)
				{
					useScroller = true;
					header = new StringScroller(100f, CurrentTextToDraw, AssetContainer.springFont,1f, 1f, 0.2f, 0.2f, 0f, "...");
				}
				else if((MaxWidth*Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant) < 600)
				{
					useScroller = true;
					header = new StringScroller(140f, CurrentTextToDraw, AssetContainer.springFont,1f, 1f, 0.2f, 0.2f, 0f, "...");
				}
				else
				{
					useScroller = false;
				}
			}

			if(exclaimicon != null)
			{
				exclaimicon.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
				exclaimicon.SetPositionsOnRotation(Vector2.Zero,false);
			}
		}
	}
}
