/*
 * Draws one friend-list label with a drop shadow at the given offset plus its own location;
 * heading labels are tinted dark gray, and only friend labels get an X offset of 10 on rotation.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;

namespace DesertIslandFishing.HeroSelection.FriendsList.Individual
{
	class FriendNameDisplay : GameObject
	{
		string NameToDraw;
		public FriendNameDisplay(string NameDr,bool IsHeading)
		{
			NameToDraw = NameDr;

			if (IsHeading) {
				SetAllColours (ColourData.PixonaDarkGray);
			}
		}

		public void UpdateFriendName(){ 
		}

		public void DrawFriendName(Vector2 Offset)
		{
			TextFunctions.DrawTextWithDropShadow (NameToDraw, scale,  (Offset + vLocation),GetColour(),fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,false);
		}

		public void SetPositionsOnRotate(bool IsHeading)
		{
			if (!IsHeading) {
				vLocation.X = 10;
			}
		}
	}
}
