/*
 * Builds the rows of a friends list: each FriendEntry pairs a FriendFrame bar with a
 * FriendNameDisplay label and, on friend rows only, a Friend_Portrait, while the heading row has a
 * fixed label and no portrait. SetPositionsOnRotate has to run after each orientation change and
 * before drawing or tap checks, because it sets the frame size that row placement and hit testing
 * read. UpdateFriendEntry returns true to the caller when a released tap lands on a row.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Post_Data;
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.HeroSelection.FriendsList.Individual;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection.FriendsList
{
	class FriendsFrame
	{


		public FriendsFrame()
		{



		}


	}

	class FriendEntry : GameObject
	{

		string Name ;
		FriendFrame friendframe;
		int EntryIndex;
		Vector2 Extra_ForTextOffset;
		FriendNameDisplay friendname_Text;
		Friend_Portrait portrait;
		bool IsHeading;
		public Hero_Or_FriendName friendname;
		public bool Selected;
		/// <summary>
		/// Friend row: tinted dark gray, with a portrait built for the given friend value; Selected
		/// stays false until Select is called.
		/// </summary>
		public FriendEntry(string _FriendName,int Index,Hero_Or_FriendName friendname_en)
		{
			portrait = new Friend_Portrait (friendname_en);
			IsHeading = false;
			Name = _FriendName;
			friendframe = new FriendFrame (false);
			EntryIndex = Index;
			SetAllColours (ColourData.PixonaDarkGray);
			friendname_Text = new FriendNameDisplay(_FriendName,false);
			friendname = friendname_en;
		}
		public void Select(bool SelectThis)
		{
			Selected = SelectThis;
		}
		/// <summary>
		/// Heading row: the label is fixed and portrait stays null, which DrawFriendEntry and
		/// SetPositionsOnRotate check before using it; friendname keeps its enum default.
		/// </summary>
		public FriendEntry(bool Heading,int Index)
		{
			Name = "Friends";
			friendframe = new FriendFrame (true);
			EntryIndex = Index;
			friendname_Text = new FriendNameDisplay(Name,true);
			IsHeading = true;
		}
		public bool UpdateFriendEntry(Vector2 Offset,Player player,float DeltaTime)
		{
			friendname_Text.UpdateFriendName();
			// The frame adds its own vLocation to this offset, so the hit box sits where
			// DrawFriendEntry draws the bar; a tap is still ignored for one specific friend value,
			// so that row never reports a hit.
			if (friendframe.UpdateFriendFrame (Offset + vLocation, player)) {
				if (friendname != Hero_Or_FriendName.R_Adkerson) {
					return (true);
				}
			}
			return (false);
		}

		public void DrawFriendEntry(Vector2 Offset)
		{
			// The frame is drawn first so the label and portrait appear over the bar, both at the
			// same Extra_ForTextOffset.
			friendframe.DrawFriendFrame (Offset + vLocation);
			friendname_Text.DrawFriendName (vLocation + Offset + Extra_ForTextOffset);


			if (portrait != null) {
				portrait.DrawFriend_Portrait (Offset + vLocation + Extra_ForTextOffset);
			}

		}
		public void SetPositionsOnRotate(float YBase)
		{
			// Must come first: every position below reads friendframe.vScale, which this call sets
			// for the current orientation.
			friendframe.SetPositionsOnRotate ();

			float VerticalIndent = 4;
			Extra_ForTextOffset = new Vector2(friendframe.vScale.X * 0f, 0f);



			// Indent of the label and portrait inside the bar; friend rows sit further in than the
			// heading.
			Vector2 NameIndent = new Vector2(20f, 2);
			if (!IsHeading)
			{
				NameIndent = new Vector2(60, 12);
			}

			if (!Orientation.IsLandscape)
			{
				scale = OrientationMath.GetScaleToMatchRotation(3f,false);
				vLocation = new Vector2 (0, EntryIndex * friendframe.vScale.Y);

				// The heading is half as tall as a friend row, so shifting friend rows up by half
				// their height puts row 1 right under it: in landscape the heading is 30 tall at Y
				// 0, row 1 lands at 1 * 60 - 30 = 30 and row 2 at 90; the landscape branch does
				// the same.
				if (!IsHeading) {
					vLocation.Y -= friendframe.vScale.Y * 0.5f;
				}

				Extra_ForTextOffset.X += NameIndent.X;
				Extra_ForTextOffset.Y = NameIndent.Y * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

				scale*= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
			else
			{
				NameIndent = new Vector2(10, 4);
				if (!IsHeading)
				{
					NameIndent = new Vector2(40, 18);
				}
				scale = AssetContainer.TextScaleThree;
				scale = AssetContainer.RecalculateTextScale (scale);
				Extra_ForTextOffset.Y += NameIndent.Y * Sengine.ScreenRationReductionMultiplier.Y;
				vLocation = new Vector2 (0, EntryIndex * friendframe.vScale.Y);
				Extra_ForTextOffset.X += NameIndent.X;
				if (!IsHeading) {
					vLocation.Y -= friendframe.vScale.Y * 0.5f;
				}
			}

			// Adds a 4-unit gap per index plus two more: row 1 gains 12 and row 2 gains 16, before
			// YBase and the device's left margin are added.
			vLocation.Y += (EntryIndex + 2) * VerticalIndent;
			vLocation.Y += YBase;
			vLocation.X +=MobileDeviceFrame.LeftSpace;
			friendname_Text.scale = scale;
			if (portrait != null) {
				portrait.SetPositionsOnRotate ();
			}
			// Friend labels get a further X offset of 10 inside Extra_ForTextOffset; the heading
			// label does not.
			friendname_Text.SetPositionsOnRotate (IsHeading);

		}
	}

	/// <summary>
	/// Solid bar behind a row; DrawRect is drawn stretched to vScale, so vScale alone decides its
	/// size.
	/// </summary>
	class FriendFrame: GameObject
	{
		public Vector2 vScale;
		public FriendFrame(bool _IsHeading)
		{
			IsHeading = _IsHeading;
			if (IsHeading) {
				SetAllColours (ColourData.GetPixonaDarkerGreen());
			} else {
				SetAllColours (ColourData.PixonaPaleGreen);
			}
			DrawRect = Game1.WHitePixelRect;
		}
		bool IsHeading;
		public bool UpdateFriendFrame(Vector2 Offset,Player player)
		{
			// Only slot 0 of the released-tap array is tested, and only when its X is above zero.
			if (player.player.touchinput.ReleaseTapArray [0].X > 0) {
				if (MathStuff.CheckPointCollision (false,vLocation + Offset, 1f, vScale.X, vScale.Y, player.player.touchinput.ReleaseTapArray [0])) {
					return (true);
				}
			}
			return (false);
		}
		public void DrawFriendFrame(Vector2 Offset)
		{
			Draw (AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,vScale);
		}
		public void SetPositionsOnRotate()
		{
			float scaler = 60;
			if (IsHeading) {
				scaler = 30f;
			}
			// Width is a fraction of the window; landscape heights are 60 for rows and 30 for the
			// heading.
			vScale = new Vector2 (MobileDeviceFrame.WindowWidth * SceneData.GetWIdthForPixonaSkillsColumn (), scaler);
			if (!Orientation.IsLandscape) {

				scaler = 40;
				if (IsHeading) {
					scaler = 20f;
				}
				// Portrait uses 40 or 20 times the portrait reduction multiplier, keeping the
				// heading at half a row's height.
				vScale.Y = scaler * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
		}
	}
}
