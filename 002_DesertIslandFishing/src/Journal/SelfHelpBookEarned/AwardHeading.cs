/*
 * Builds and draws the two centred, upper-case text lines on the award reveal screen: a heading
 * and a second line naming what was earned. The constructor picks both strings from the reveal
 * type. A hero shows the friend's name. A bait shows the bait's name. Gold shows the player's
 * `TmpGld` amount followed by a localized word. Any other type leaves both lines as a single
 * space. `SetPositionsOnRotate` must be called before drawing, since it sets location, scale and
 * the gap between the lines.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;
using SEngine.Lerp;
using DesertIslandFishing.GiveItem;
using DesertIslandFishing.Heroes;
using SEngine.Localization;

namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class AwardHeading : GameObject
    {
        string TextToWrite;
        string OtherTextToWrite;
        Vector2 OtherTextOffset;
        public AwardHeading(ObjectType_Reveal revealtype, Hero_Or_FriendName heroname,int ItemIndex, Player player)
        {
            TextToWrite = " ";
            OtherTextToWrite = " ";
            if (revealtype == ObjectType_Reveal.Hero)
            {
                TextToWrite = Localization.GetText(1442);
                OtherTextToWrite = FakeFriends.GetName(heroname);
            }
            else if (revealtype == ObjectType_Reveal.Book)
            {
                TextToWrite = Localization.GetText(1325);
                OtherTextToWrite = Localization.GetText(1324);
            }
            else if (revealtype == ObjectType_Reveal.Bait)
            {
                TextToWrite = Localization.GetText(1325);
                OtherTextToWrite = player.livestats.hookbaitdata.Baits[ItemIndex].GetName();
            }
            else if (revealtype == ObjectType_Reveal.Gold)
            {
                TextToWrite = Localization.GetText(1325);
                OtherTextToWrite = player.stats.TmpGld + " " + Localization.GetText(1682);
            }
            TextToWrite = TextToWrite.ToUpper();
            OtherTextToWrite = OtherTextToWrite.ToUpper();
        }
        public void UpdateAwardHeading(float DeltaTime)
        {

        }
        public void DrawAwardHeading()
        {
            // The same font is used for both lines; the second is drawn at `OtherTextOffset` below
            // the first.
            if(TextSettings.UseArcadeOrOutlineFont)
            {
                TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation, GetColour(), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch);
                TextFunctions.DrawJustifiedText(OtherTextToWrite, scale, vLocation + OtherTextOffset, GetColour(), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch);
            }
            else
            {
                TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
                TextFunctions.DrawJustifiedText(OtherTextToWrite, scale, vLocation + OtherTextOffset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }
        }
        public void SetPositionsOnRotate()
        {
            vLocation = new Vector2(Sengine.ReferenceScreenRes.X / 2, 100);
            scale = OrientationMath.GetScaleToMatchRotation(2f);
            OtherTextOffset = new Vector2(0, 40);

            float ExtraScale = 1f;
            if (!TextSettings.UseArcadeOrOutlineFont)
            {
                ExtraScale = TextSettings.NonArcadeOrOutlineExtraScale;
            }
            if (Orientation.IsLandscape)
            {
                vLocation.Y *= FlagSettings.ScaleFactorForSteam;
                scale *= FlagSettings.ScaleFactorForSteam*ExtraScale;
                OtherTextOffset.Y *= FlagSettings.ScaleFactorForSteam;
                // The gap first loses `MinThing`, then regains it times the screen-ratio
                // multiplier, so the net change is `MinThing` × (multiplier − 1). With the Steam
                // factor and extra scale at 1 and a multiplier of 1.5, the gap becomes 40 + 30 =
                // 70.
                float MinThing = 60f* FlagSettings.ScaleFactorForSteam*ExtraScale;

                OtherTextOffset.Y -= MinThing;
                OtherTextOffset.Y += MinThing*Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                // In portrait the scale is recomputed from 1.5 instead of 2, and only the font's
                // extra scale is applied.
                scale = OrientationMath.GetScaleToMatchRotation(1.5f)*ExtraScale;
            }
        }
        
    }
}
