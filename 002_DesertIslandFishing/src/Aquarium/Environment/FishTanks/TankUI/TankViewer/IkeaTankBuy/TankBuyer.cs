/*
 * Runs a paged shop of seven tank layouts. Swipes change CurrentPage, a float lerper slides the
 * layout images, and the buy button starts a purchase whose outcome is shown by a
 * PurchaseResultManager overlay. While the overlay is up, paging, the gold display and the
 * background are not updated, but the back and buy buttons still are. The layout images and swipe
 * arrows are static and built by the first instance, so every later TankBuyer shares them. Most
 * parts take their alpha from the heading's fAlpha, and ArrowDragMult fades the buy details during
 * a slide.
 */
using Microsoft.Xna.Framework;
using System;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
    class TankBuyer
    {
        /// <summary>
        /// Shared by all instances. Index i holds (TankLayout)i, so page n shows layout n.
        /// </summary>
        static TankLayourImage[] tanklayouimages;

        SEngine.LerpHandler_Float lerper;
        static SwipeArrows swipearrows;

        /// <summary>
        /// At 1 the arrows and buy details are fully shown, at 0 they are hidden; the value moves
        /// at 20 per second.
        /// </summary>
        float ArrowDragMult = 1f;
        int CurrentPage;

        RearEnd rearend;
        IKHeading ikheader;


        BuyDes buydes;
        BuyDes SpendThis;

        IKBackBtn backbtn;
        bool Exiting;
        BuyTankButton buytankbutton;

        FishMap.FishMapHeading.MiniGoldDisplay minigold;
        /// <summary>
        /// Stays 0 until SetPositionsOnRotate sets it to -90.
        /// </summary>
        float MiniGoldOffet;


        PurchaseResultManager purchase_resultsManager;
        bool ShowingPurchaseResult = false;
        



        public TankBuyer(Player player)
        {
            minigold = new FishMap.FishMapHeading.MiniGoldDisplay(player);

            CurrentPage = 0;

            ikheader = new IKHeading();
            // The null check makes the static setup run once. swipearrows is built in the same
            // branch, so both exist after the first construction.
            if (tanklayouimages == null)
            {
                tanklayouimages = new TankLayourImage[7];
                 for (int i = 0; i < tanklayouimages.Length; i++)
                {
                    tanklayouimages[i] = new TankLayourImage((TankLayout)i, i);
                }
                swipearrows = new SwipeArrows();
            }
            lerper = new SEngine.LerpHandler_Float();


            
            rearend = new RearEnd();



            buydes = new BuyDes(SEngine.Localization.Localization.GetText(1888), false);

            backbtn = new IKBackBtn();



            SpendThis = new BuyDes("USE GOLD TO THIS SET OF 3 TANKS", true);

            buytankbutton = new BuyTankButton(player, CurrentPage);




            ShowingPurchaseResult = false;
            int nopurchaseinfo; bool IsProblemWithCommunicationAndSync;
            // When an aquarium can't be built, the shop opens on the result overlay with the
            // reason code and the sync-problem flag.
            if (!player.stats.GetCanBuildAquarium(player, out nopurchaseinfo, out IsProblemWithCommunicationAndSync))
            {
                ShowingPurchaseResult = true;
                purchase_resultsManager = new PurchaseResultManager(IsProblemWithCommunicationAndSync, player, nopurchaseinfo);
            }
        }


        /// <summary>
        /// Returns the heading's update result. ExitNow is raised through Exit when back is
        /// pressed.
        /// </summary>
        public bool UpdateTankBuyer(Player player, float DeltaTime, ref bool ExitNow)
        {
           


            if (ShowingPurchaseResult)
            {
                purchase_resultsManager.UpdatePurchaseResultManager(player, DeltaTime);
            }

            if (backbtn.UpdateIKBackBtn(player, ikheader.fAlpha))
            {
                Exit(ref ExitNow);
            }


            bool CouldNotSpend = false;
            // A true result replaces any current overlay with a new result built from
            // CouldNotSpend.
            if (buytankbutton.UpdateBuyTankButton(player, DeltaTime, ArrowDragMult, CurrentPage, ref CouldNotSpend))
            {
                purchase_resultsManager = new PurchaseResultManager(CouldNotSpend);
                ShowingPurchaseResult = true;
            }


            if (!ShowingPurchaseResult)
            {

                SpendThis.UpdateBuyCost(CurrentPage, player);


                


                lerper.UpdateLerpHandler(DeltaTime);

                // ArrowDragMult rises while the lerper is settled and falls while it moves. At a
                // DeltaTime of 0.0167, each frame moves it about 0.33, so a full fade takes three
                // frames.
                if (lerper.Value == lerper.TargetValue)
                {
                    if (ArrowDragMult < 1)
                    {
                        ArrowDragMult += DeltaTime * 20;
                        if (ArrowDragMult > 1) { ArrowDragMult = 1; }
                    }
                }
                else
                {
                    if (lerper.Value != lerper.TargetValue && ArrowDragMult > 0)
                    {
                        ArrowDragMult -= DeltaTime * 20;

                        if (ArrowDragMult < 0)
                        {
                            ArrowDragMult = 0;
                        }
                    }
                }

                int onswipe = swipearrows.UpdateSwipeArrows(ArrowDragMult, player);
                if (onswipe != 0)
                {
                    // Swipes are ignored once exiting, and the page is clamped to 0..6 by the
                    // array length.
                    if (!Exiting)
                    {
                        if (onswipe < 0)
                        {
                            if (CurrentPage > 0)
                            {
                                CurrentPage -= 1;
                                // The lerper is aimed at the new page index. The images are drawn
                                // at x = -1024 * its value.
                                lerper.SetLerp(false, CurrentPage, CurrentPage, 3, true);
                            }
                        }
                        else
                        {
                            if (CurrentPage < tanklayouimages.Length - 1)
                            {
                                CurrentPage += 1;
                                lerper.SetLerp(false, CurrentPage, CurrentPage, 3, true);
                            }
                        }
                    }
                }

                minigold.UpdateMiniGoldDisplay(!Exiting, DeltaTime, player);
                minigold.golddisplay.currentgoldcounter.SetDark();

                rearend.UpdateRearEnd(DeltaTime);
            }


            return ikheader.UpdateIKHeading(DeltaTime);
        }



        void Exit(ref bool ExitNow)
        {
            // The guard makes the exit run once: later back presses neither raise ExitNow again
            // nor restart the heading's exit.
            if (!Exiting)
            {
                ExitNow = true;
                Exiting = true;
                ikheader.Exit();
            }
        }





        public void DrawTankBuyer()
        {
            rearend.DrawRearEnd(ikheader.fAlpha);
            backbtn.DrawIKBackBtn(ikheader.fAlpha);

            // The overlay replaces the shop contents; the background and back button are drawn in
            // both cases.
            if (ShowingPurchaseResult)
            {
                purchase_resultsManager.DrawPurchaseResultManager(ikheader.fAlpha);
            }
            else
            {
                ikheader.DrawIKHeading();

                swipearrows.DrawSwipeArrows(ArrowDragMult, CurrentPage > 0, CurrentPage < tanklayouimages.Length - 1, ikheader.fAlpha, Vector2.Zero);


                // Only the previous, current and next layouts are drawn, so a slide shows the
                // adjacent page coming in.
                if (CurrentPage > 0)
                {
                    tanklayouimages[CurrentPage - 1].DrawTankLayourImage(new Vector2(lerper.Value * -1024f, 0) , ikheader.fAlpha);
                }
                tanklayouimages[CurrentPage].DrawTankLayourImage(new Vector2(lerper.Value * -1024f, 0) , ikheader.fAlpha);
                if (CurrentPage < tanklayouimages.Length - 1)
                {
                    tanklayouimages[CurrentPage + 1].DrawTankLayourImage(new Vector2(lerper.Value * -1024f, 0) , ikheader.fAlpha);
                }


                // Multiplying by ArrowDragMult hides the descriptions while a page slides.
                buydes.DrawBuyDes(Vector2.Zero, ikheader.fAlpha * ArrowDragMult);
                SpendThis.DrawBuyDes(Vector2.Zero, ikheader.fAlpha * ArrowDragMult);
                buytankbutton.DrawBuyTankButton(ArrowDragMult);


                minigold.DraweMiniGoldDisplay(new Vector2(0, MiniGoldOffet));
            }
        }



       public void SetPositionsOnRotate(Player player)
        {
            // The static objects are repositioned too, because every instance shares them.
            swipearrows.SetPositionsOnRotate(false);
            for (int i = 0; i < tanklayouimages.Length; i++)
            {
                tanklayouimages[i].SetPositionsOnRotate();
            }
            ikheader.SetPositionsOnRotate();


            buydes.SetPositionsOnRotate();

            backbtn.SetPositionsOnRotate();


            SpendThis.SetPositionsOnRotate();

            

            
            minigold.SetPositionOnRotate(player);
            buytankbutton.SetPositionsOnRotate();
            MiniGoldOffet = -90f;



            
        }
    }
}
