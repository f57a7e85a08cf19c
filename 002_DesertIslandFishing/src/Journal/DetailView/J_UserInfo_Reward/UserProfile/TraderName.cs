/*
 * Draws a two-line label to the right of the profile picture: an orange heading from the menu
 * text, then a grey name line below it. Both lines have drop shadows and use the third text scale.
 * All positions are fixed in the constructor, and the draw call adds a 21-unit downward shift to
 * the given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;

using DesertIslandFishing.Tutorials;
using SEngine.Objects;

namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward.UserProfile
{
    class TraderName : GameObject
    {
        string TraderNameString;
        string NameHeader;

        GameObject Header;

        Vector2 SubOffset= new Vector2();

        
        public TraderName()
        {
            // Half the picture frame width plus 10, which is 40 with the 60 frame.
            SubOffset = new Vector2(ProfilePictureFrame.ProfileImageWidth * 0.5f + 10f, 0);

            Header = new GameObject();
            Header.scale = AssetContainer.TextScaleThree;
            Header.SetAllColours(ColourData.TradeScreenOrange);
            NameHeader = GameText.MenuText.Profile_Name;
            TraderNameString = "LUCY FUR";

            SetAllColours(ColourData.TradeScreenGray);

            // The name line is drawn 20 below the heading.
            vLocation.Y += 20;

            scale = AssetContainer.TextScaleThree;
        }
        public void UpdateTraderName()
        {

        }
        public void DrawTraderName(Vector2 Offset)
        {
            Offset.Y += 21f;

            TextFunctions.DrawTextWithDropShadow(NameHeader, Header.scale, SubOffset + Offset, Header.GetColour(), Header.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
            TextFunctions.DrawTextWithDropShadow(TraderNameString, scale, SubOffset + Offset + vLocation, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
    }
}
