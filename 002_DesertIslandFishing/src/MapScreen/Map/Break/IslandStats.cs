/*
 * Builds a localized summary of one island's progress and draws it as a text paragraph. The
 * constructor picks the content once from the unlock status of the hero tied to the island: full
 * stats when unlocked, an unlock hint when revealed, or a fixed text otherwise. TreasureIsland
 * then replaces that with a title and message count. SetPositionsOnRotate must run before
 * DrawIslandStats, because it creates the paragraph that drawing uses.
 */
using System;
using SEngine.Text;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.HeroSelection.revisedHeroSelect;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.MapScreen.Map.Break
{
    class IslandStats
    {
        /// <summary>
        /// Stays null until SetPositionsOnRotate runs, so drawing before that call throws a
        /// NullReferenceException.
        /// </summary>
        private SEngine.Text.ParagraphTeletext paragraph;

        /// <summary>
        /// Fixed after construction and reused each time the paragraph is rebuilt; the "~"
        /// separators are passed into the paragraph text unchanged.
        /// </summary>
        private String TextToWrite = "";
        
        public IslandStats(Player player, WorldRenderer.Island.IslandName islandname)
        {
            // The hero mapped to this island, not the island itself, decides which of the three
            // texts is built.
            Hero_Or_FriendName heroname = IslandData.GetIslandNameToHero(islandname);
            HeroUnlockStatus herostatus = player.herocontainer.GetStatus(heroname);

            if (herostatus == HeroUnlockStatus.IsUnlocked)
            {
                
                TextToWrite += SEngine.Localization.Localization.GetText(1464);
                TextToWrite += "~";
                TextToWrite += "~";

                // Indexes the status array by the enum's integer value, so the array must have an
                // entry for every IslandName.
                TextToWrite += player.livestats.IslandStatuses[(int) islandname].Percent;
                TextToWrite += "% ";
                TextToWrite += SEngine.Localization.Localization.GetText(1700);


                TextToWrite += "~";
                TextToWrite += player.stats.GetMaxDepthReached(islandname, true);
                TextToWrite += " ";
                TextToWrite += SEngine.Localization.Localization.GetText(1702);


                TextToWrite += "~";
                TextToWrite += player.herocontainer.GetHeroLevel(islandname, true);
                TextToWrite += " ";
                TextToWrite += SEngine.Localization.Localization.GetText(1703);

                TextToWrite += "~";
                int MessagesTotal;
                // The total comes back through the out parameter; for example 3 received of 5
                // appends "3/5 " and then the label.
                int MessagesGot = player.herocontainer.GetMessagesRecieved(islandname, out MessagesTotal);
                TextToWrite += MessagesGot;
                TextToWrite += "/";
                TextToWrite += MessagesTotal;
                TextToWrite += " ";
                TextToWrite += SEngine.Localization.Localization.GetText(1704);
                
                
            }
            else if (herostatus == HeroUnlockStatus.IsRevealed_butStillLocked)
            {
                // Plain assignment, so this branch starts the text afresh instead of appending.
                TextToWrite = player.herocontainer.GetUnlockMeString(heroname);
                TextToWrite += " ";
                TextToWrite += SEngine.Localization.Localization.GetText(1705);
            }
            else
            {
                TextToWrite = SEngine.Localization.Localization.GetText(1439);
            }

            // Runs after the status branches and overwrites their text, so TreasureIsland never
            // shows percent, depth or level.
            if (islandname == IslandName.TreasureIsland)
            {
                TextToWrite = " ";
                TextToWrite += SEngine.Localization.Localization.GetText(1464);
                
                
                int MessagesTotal;
                int MessagesGot = player.herocontainer.GetMessagesRecieved(islandname, out MessagesTotal);
                TextToWrite += "~~";
                TextToWrite += MessagesGot;
                TextToWrite += "/";
                TextToWrite += MessagesTotal;
                TextToWrite += " ";
                TextToWrite += SEngine.Localization.Localization.GetText(1704);
            }
           
        }

        public void UpdateIslandStats()
        {
         
        }

        public void DrawIslandStats(Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext
                    (AssetContainer.springFont, AssetContainer.pointspritebatch, Offset, false);
            
        }

        public void SetPositionsOnRotate(ref float ParaHeight)
        {
            // In landscape with the CJK height setting the size is cut to 80%, so a size of 3
            // becomes 2.4.
            float size = OrientationMath.GetScaleToMatchRotation(3f, false);
            // A new paragraph on every call makes the layout follow the current orientation.
            paragraph = new SEngine.Text.ParagraphTeletext(false);
            if (Orientation.IsLandscape && TextSettings.SpecialHeightForCJK)
            {
                paragraph.SetUpParagraph(AssetContainer.springFont, TextToWrite, 100, size * 0.8f, TextSettings.LineHeightMultiplier);
            }
            else
            {
                paragraph.SetUpParagraph(AssetContainer.springFont, TextToWrite, 100, size, TextSettings.LineHeightMultiplier);
            }

            paragraph.linemaker.SetAllColours(0f, 0f, 0f);

            
            paragraph.AutoCompleteParagraph();

            // The height is read after auto-completion and returned through the ref parameter, so
            // the caller can place the content that follows.
            ParaHeight = paragraph.GetHeightOfParagraph();
        }


    }
}
