/*
 * Builds the row of perfect catch frames for one fish. The hook frame comes first, using the
 * fish's exclusive hook if it has one and otherwise the best available hook. Bait frames follow,
 * one for each exclusive bait set, or the best bait if there is none, so the row holds two or
 * three frames. Frames whose secret the collection entry does not yet reveal are shown as question
 * marks, and tapping one opens an explanatory popup through static fields on ProductPageManager.
 * SetPositionsOnRotate lays the frames out relative to TopLeft and passes back two corner points
 * for nearby layout.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI.DeviceInformation;


namespace DesertIslandFishing.TackleBox.ProductPage.FishSecrets
{
    class PerfectCatch
    {
        /// <summary>
        /// The order is the hook frame followed by the bait frames, and both the tin layout and the
        /// corner outputs rely on that order.
        /// </summary>
        List<PerfectCatchFrame> icons;

        Vector2 TopLeft;

        public PerfectCatch(int Index, Player player)
        {
            icons = new List<PerfectCatchFrame>();

            // A value of -1 means the fish has no exclusive hook.
            if (player.fishdata.fish[Index].ExclusiveHook != -1)
            {
                PerfectCatchFrame pcf = new PerfectCatchFrame(player.fishdata.fish[Index].ExclusiveHook, false, player,SecretType.ExclusiveHook);
                icons.Add(pcf);
            }
            else
            {
                PerfectCatchFrame pcf = new PerfectCatchFrame(player.livestats.hookbaitdata.GetBestHookForThisFish(player.fishdata.fish[Index]), false,player, SecretType.Hook);
                icons.Add(pcf);
            }



            // Set by either exclusive bait slot, so a general best bait is added only when neither
            // is present.
            bool hasExclusiveBait = false;

            if(player.fishdata.fish[Index].ExclusiveBait != -1)
            {
                hasExclusiveBait = true;
                PerfectCatchFrame pcf = new PerfectCatchFrame(player.fishdata.fish[Index].ExclusiveBait, true, player, SecretType.ExclusiveBait);
                icons.Add(pcf);
            }

            if(player.fishdata.fish[Index].SecondExclusiveBait != -1)
            {
                hasExclusiveBait = true;
                PerfectCatchFrame pcf = new PerfectCatchFrame(player.fishdata.fish[Index].SecondExclusiveBait, true, player, SecretType.ExclusiveBait);
                icons.Add(pcf);
            }

            if(hasExclusiveBait == false)
            {
                PerfectCatchFrame pcf = new PerfectCatchFrame(player.livestats.hookbaitdata.GetBestBaitForThisFish(player.fishdata.fish[Index]), true, player, SecretType.Bait);
                icons.Add(pcf);
            }


            // Whether to reveal is decided by the frame's IsBait flag alone, so all bait frames
            // share one reveal state and the hook frame has another.
            for (int i = 0; i < icons.Count; i++)
            {
                if (player.collection.collectionentries[Index].WillSHowThisSecret(icons[i].IsBait) == false)
                {
                    icons[i].SetAsQuestionMark();
                }
            }
        }

        /// <summary>
        /// Every frame receives its index and the total count, so the tin layout can spread the
        /// frames out from the end of the row.
        /// </summary>
        public void SetUpForTinCard(bool IsFoil)
        {
            for (int i = 0; i < icons.Count; i++)
            {
                icons[i].SetForTin(i, icons.Count, IsFoil);
            }
        }

        public void UpdatePerfectCatch(Vector2 Offset, Player player)
        {

            for(int i = 0; i < icons.Count;i++)
            {
                // A frame's vLocation is relative to TopLeft, so its hit test needs TopLeft added
                // to the caller's offset.
                if(icons[i].UpdatePerfectCatchFrame(TopLeft + Offset, player) == true)
                {
                    if(icons[i].IsQuestionMark() == true)
                    {
                        // Only question-mark frames react to a tap. The popup is stored in static
                        // fields, so any ProductPageManager will show it.
                        ProductPageManager.informatuvepopup = new InformativePopUp(GetQuestionMakeDesc(icons[i].Secrettype),player);

                        ProductPageManager.PopUpActive = true;
                    }
                }
            }
        }

        static string GetQuestionMakeDesc(SecretType secrettype)
        {
            string toreturn = "         ";

            switch(secrettype)
            {
                case SecretType.Bait:
                    // The "~~~" joins a heading text to a body text. Plain bait and hook share one
                    // body text, and the two exclusive types share another.
                    toreturn = Localization.GetText(692) + "~~~" +Localization.GetText(696);
                    break;
                case SecretType.Hook:
                    toreturn = Localization.GetText(693) + "~~~" + Localization.GetText(696);
                    break;
                case SecretType.ExclusiveBait:
                    toreturn = Localization.GetText(694) + "~~~" + Localization.GetText(697);
                    break;
                case SecretType.ExclusiveHook:
                    toreturn = Localization.GetText(695) + "~~~" + Localization.GetText(697);
                    break;
            }

            // The whole description is upper-cased before it goes into the popup.
            return toreturn.ToUpper();
        }

        public void DrawPerfectCatchForTinDrag(Vector2 Offset,float Rotation)
        {
            for(int i = 0; i < icons.Count;i++)
            {
                icons[i].DrawPerfectCatchFrameForTinCard(Offset + TopLeft, Rotation);
            }
        }

        public void DrawPerfectCatch(Vector2 Offset)
        {
            for(int i = 0; i < icons.Count; i++)
            {
                icons[i].DrawPerfectCatchFrame(Offset + TopLeft);
            }
        }

        public void SetPositionsOnRotate(float YBase,float XLeftOfParagraph, ref Vector2 CentreBottomOfSecretZero, ref Vector2 TopRightofSecret, bool forTindCard = false,float scaleModifier = 1)
        {
            // TopLeft is kept so that later updates and draws can offset the frames by it.
            TopLeft = new Vector2(XLeftOfParagraph, YBase);

            for (int i = 0; i < icons.Count; i++)
            {
                // The frame positions itself from its index, so each frame's location is relative
                // to TopLeft.
                icons[i].SetPositionsOnRotate(i, YBase,forTindCard,scaleModifier);

                if (i == 0)
                {
                    // Starting from the first frame's centre, the point is moved down by half its
                    // height and left by half its width. The result is that frame's lower-left
                    // corner in TopLeft space, then shifted by TopLeft.
                    CentreBottomOfSecretZero = icons[i].vLocation;

                    if (Orientation.IsLandscape == true)
                    {
                        // The vertical half-height uses the same orientation multiplier that
                        // PerfectCatchFrame applies when it positions itself outside the tin
                        // layout.
                        CentreBottomOfSecretZero.Y += (icons[i].DrawRect.Height * icons[i].scale * 0.5f) * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    }
                    else
                    {
                        CentreBottomOfSecretZero.Y += (icons[i].DrawRect.Height * icons[i].scale * 0.5f) * Sengine.ScreenRationReductionMultiplier.Y;
                    }
                    
                    
                    CentreBottomOfSecretZero.X -= (icons[i].DrawRect.Width * icons[i].scale * 0.5f);

                    CentreBottomOfSecretZero += TopLeft;
                }
                
                // There are always at least two frames, so this is never the same frame as the
                // first.
                if(i == icons.Count - 1)
                {
                    TopRightofSecret = icons[i].vLocation;
                    TopRightofSecret.X += (icons[i].DrawRect.Width * icons[i].scale * 0.5f);
                    // The last frame's centre is moved right by half its width and up by half its
                    // height, using the upward multiplier in both orientations.
                    TopRightofSecret.Y -= (icons[i].DrawRect.Height * icons[i].scale * 0.5f) * Sengine.ScreenRatioUpwardsMultiplier.Y;

                    TopRightofSecret += TopLeft;
                }
            }
        }
    }
}
