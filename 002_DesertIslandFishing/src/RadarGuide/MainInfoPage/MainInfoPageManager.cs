/*
 * Builds and runs the radar's main info page: a drag-scrollable column of text entries, an
 * optional block of helpers and a help button. The constructor picks the content: either the
 * current fish set's text with its helpers, or a single tutorial hint. Every layout pass stacks
 * the parts downward through a running height passed by ref, and that total becomes the scroll
 * range. HeroToUse, one of those helpers, shows which hero a fish needs and can switch the player
 * to it.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.MapScreen.Map.MUI;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.RadarGuide.HelpGuide;
using DesertIslandFishing.RadarGuide.MainInfoPage.UseThis;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using System.Collections.Generic;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class MainInfoPageManager
    {
        List<RadarTextEntry> textentry;
        HelpButton helpbutton;
        string Text;
        Vector2 ExtraOffsetForText;
        Vector2 DragOffset;
        float MaxDrag;
        MicroScreenShot microscreen;
        UsingThingsManager usingstuffmanager;
        public MainInfoPageManager(Player player)
        {
            helpbutton = new HelpButton();

            TutorialType type;
            int till= CatchCalculator.FishDrop.GetUntilNextTutorial(player, out type);
            List<RadarDescriptor> text = new List<RadarDescriptor>();
            // Set text and helpers appear when the next tutorial is the set-complete one or when
            // -1 comes back. Otherwise the page holds one descriptor whose FishIndex stays -1, so
            // there is no fish icon and no helpers.
            if (type == TutorialType.LevelUp_SetComplete || till==-1)
            {
                IslandName islandname;
                text = RadarTextGetter.GetSetText(player, out islandname);
               
                usingstuffmanager = new UsingThingsManager(text, player);
                
            }
            else
            {
                text.Add(new RadarDescriptor());
                text[0].Text = TutorialManager.GetTutorialForUnlockHint(type);
            }
            textentry = new List<RadarTextEntry>();
            for (int i = 0; i < text.Count; i++)
            {
                textentry.Add(new RadarTextEntry(text[i], player));
            }
            // Layout has to run after the entries exist, because it sums their heights into
            // MaxDrag.
            SetPositionsOnRotate(player);
            
        }

        public bool UpdateMainInfoPageManager(Vector2 Offset, Player player, float DeltaTime, BaseDevicePageHandler device, Player[] players, ContentManager contentmanager)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);

            }

            // Dragging only runs when the content is taller than the visible area. The bounds
            // passed are -MaxDrag and 0, so the content scrolls upward from its resting place.
            if (MaxDrag != 0)
            {
                DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 50, -MaxDrag, 0, DragOffset.Y, true);
            }
            if (usingstuffmanager != null)
            {
                bool SetPosOnRotate;
                // A true result (a rod press) or the out flag from the bait helper both cause
                // positions and MaxDrag to be recomputed.
                if (usingstuffmanager.UpdateUsingThingsManager(Offset + ExtraOffsetForText+DragOffset, player,  DeltaTime, device, players,  contentmanager, out SetPosOnRotate))
                {
                    SetPositionsOnRotate(player);
                }

                if (SetPosOnRotate)
                {
                    SetPositionsOnRotate(player);

                }
            }

            // Returns true only on the frame the help button is released over.
            return helpbutton.UpdateHelpButton(Offset, player);
        }

        public void DrawMainInfoPageManager(Vector2 Offset)
        {
            for (int i = 0; i <textentry.Count; i++)
            {
                textentry[i].DrawRadarTextEntry(Offset + ExtraOffsetForText+ DragOffset, i==0);
            }
            if (usingstuffmanager != null)
            {
                usingstuffmanager.DrawUsingThingsManager(Offset + ExtraOffsetForText+DragOffset);
            }

            if (microscreen != null)
            {
                microscreen.DrawMicroScreenShot(Offset + ExtraOffsetForText+ DragOffset);
            }
            helpbutton.DrawHelpButton(Offset);
        }

        public void SetPositionsOnRotate(Player player)
        {
            // Text starts 100 units down. The running height starts at 0 and grows with each part
            // in drawing order.
            ExtraOffsetForText = new Vector2(0, 100);
            helpbutton.SetPositionsOnRotate();
            MaxDrag = 0;
            for (int i = 0; i < textentry.Count; i++)
            {
                textentry[i].SetPositionsOnRotate(ref MaxDrag);
            }
            if (usingstuffmanager != null)
            {
                // When helpers are present, the text height so far is scaled by 1.35 before the
                // helpers add their own heights.
                MaxDrag*= 1.35f;
                usingstuffmanager.SetPositionsOnRotate(ref MaxDrag, player);
            }
            if (microscreen != null)
            {
                microscreen.SetPositionsOnRotate(ref MaxDrag);
            }

            // The first 400 units of height fit without scrolling. For example, a total of 650
            // gives a scroll range of 250, while 380 gives none.
            if (MaxDrag < 400)
            {
                MaxDrag = 0;
            }
            else
            {
                MaxDrag -= 400;
            }
        }

       

    }


    /// <summary>
    /// A helper row that names the hero a fish needs. The required hero comes from the island of
    /// the fish's first listed location.
    /// </summary>
    class HeroToUse
    {
        UseThisThing usethis;
        bool IsCorrectHero;
        MiniPortrait HeroObj;
        SimplePortraitObject simpleportrait;
        public static bool SwitchCharactersOnExit;
        Hero_Or_FriendName requiredhero;
        public HeroToUse(int FishIndex, Player player)
        {
            SwitchCharactersOnExit = false;
            Hero_Or_FriendName FriendToUse;
            // IsCorrectHero records whether the current choice already matches, and FriendToUse
            // feeds the mini portrait.
            IsCorrectHero=RadarCalculator.IsRightHero(player, FishIndex, out FriendToUse);
         
            HeroObj = new MiniPortrait(false, FriendToUse, false, false);

            requiredhero = IslandData.GetIslandNameToHero(player.fishdata.fish[FishIndex].locations[0]);
          
            string Intro = string.Format(Localization.GetText(2088), Heroes.HeroTextData.GetHeroName(requiredhero));

            usethis = new UseThisThing(IsCorrectHero, Intro, false);

            simpleportrait = new SimplePortraitObject();
            simpleportrait.SetAsHero(requiredhero);

            // An unlocked hero gets a switch-and-equip button, and a locked hero gets a locked
            // button.
            if (player.herocontainer.IsThisHeroUnlocked(requiredhero,player))
            {
                usethis.minibuttonpanel.SetUpAsSwitchToEquip();
            }
            else
            {
                usethis.minibuttonpanel.SetUpAsLocked();
            }

        }

        public void UpdateHeroToUse(Vector2 Offset,Player player, float DeltaTime, Player[] players, ContentManager contentmanager)
        {
            if (usethis.UpdateUseThisThing(Offset, player, DeltaTime))
            {
                // The switch happens only once. After it, IsCorrectHero is true and later presses
                // do nothing.
                if (IsCorrectHero == false)
                {
                    player.herocontainer.SetSelectedFriendHero(requiredhero);
                    usethis.SetToTick();
                    IsCorrectHero = true;
                    GameStateManager.SwitchCharacters(players, contentmanager);
                }
            }
        }

        /// <summary>
        /// Performs the same switch without a button press. It is called before jumping to the
        /// tackle box or rod, so the required hero is selected first.
        /// </summary>
        public void CheckForceSwitchHero(Player player, Player[] players, ContentManager contentmanager)
        {
            if (IsCorrectHero == false)
            {
                IsCorrectHero = true;
                player.herocontainer.SetSelectedFriendHero(requiredhero);
                usethis.SetToTick();
                GameStateManager.SwitchCharacters(players, contentmanager);
            }
        }
        public  void DrawHeroToUse(Vector2 Offset)
        {
            usethis.DrawUseThisThing(Offset);
            // The portrait is drawn at the row's position plus its portrait offset, so it moves
            // with the row.
            simpleportrait.DrawSimplePortraitObject(usethis.vLocation + usethis.PortraitOffset+ Offset);
        }

        public void SetPositionsOnRotate(ref float XHeight)
        {
            usethis.SetPositionsOnRotate(ref XHeight);
            HeroObj.SetPositionsOnRotate();
            simpleportrait.SetPositionsOnRotate();
        }


    }
}
