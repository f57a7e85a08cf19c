/*
 * Shows the confirm button that closes the award reveal screen. Its label is chosen by reveal
 * type, with a separate text for heroes, books and everything else. `UpdateUseNowButton` returns
 * true on a tap, on confirm, or on back. `SetPositionsOnRotate` must run before use to place the
 * button.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;
using SEngine.Lerp;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GiveItem;
using DesertIslandFishing.Heroes;
using SEngine.Localization;


namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class UseNowButton : GameObject
    {
        SimpleButton simplebutton;
        public Vector2 ButtonLocation;

        bool IsOnItemGetScreen;
        public UseNowButton(bool _IsOnItemGetScreen, ObjectType_Reveal RevealType)
        {
            IsOnItemGetScreen = _IsOnItemGetScreen;
            string SelectText = Localization.GetText(1326);
            if (RevealType == ObjectType_Reveal.Hero)
            {
                SelectText = Localization.GetText(1444);
            }
            else if (RevealType == ObjectType_Reveal.Book)
            {
                SelectText = Localization.GetText(1323);
            }
           
            simplebutton = new SimpleButton(SelectText);
            simplebutton.SetBlue();
        }
        public bool UpdateUseNowButton(Player player, Vector2 Offset)
        {
            if (player.inputmap.ConfirmPressed)
            {
                return true;
            }
            // Back is cleared once used here, so the same press doesn't also trigger other back
            // handling.
            if (player.inputmap.BackTapped)
            {
                player.inputmap.BackTapped = false;
                return true;
            }
            return simplebutton.UpdateSimpleButton(player, Offset + ButtonLocation, true);
        }
        public void DrawUseNowButton(Vector2 Offset)
        {
            simplebutton.DrawSimpleButton(Offset + ButtonLocation);
        }


        public void SetPositionsOnRotate()
        {
            simplebutton.SetPositionsOnRotate();

            ButtonLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, 600);
            if (Orientation.IsLandscape)
            {
                float Minimal = 100;
                // In landscape, Y is 550 plus 100 times the screen-ratio multiplier and Steam
                // factor. With both at 1 that gives 650.
                ButtonLocation.Y = 650 - Minimal;
                ButtonLocation.Y += Minimal * Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;

            }
            else
            {
                ButtonLocation.Y = 600;
            }

        }
    }
}
