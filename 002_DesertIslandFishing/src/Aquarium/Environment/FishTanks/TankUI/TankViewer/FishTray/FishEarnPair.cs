/*
 * Builds the horizontal tray of fish the player can pick from when filling a tank. FishEarnPair
 * carries a fish index and its earnings. FishSelectionTray makes one FishPanel per pair, lays them
 * out left to right, and puts a SelectFishHeading bar above them. Each frame the tray turns
 * horizontal drag into a shared DrawOffset and passes it, with the exit offset, to every panel; it
 * keeps at most one panel selected and records that one in SelectedIndex. Positions and sizes come
 * from SetPositionsOnRotate, which the owner calls after construction and on rotation.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.ThisFish;
using DesertIslandFishing.PlayerDir.AquariumState;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.FishTray
{
    /// <summary>
    /// A fish index of -1 marks the placeholder entry the tray adds when no fish fit.
    /// </summary>
    class FishEarnPair
    {
        public int FishIndex;
        public float Earnings;

        public FishEarnPair (int _FishIndex, float _Earnings)
        {
            FishIndex = _FishIndex;
            Earnings = _Earnings;
        }

        //Used for sorting in order of earnings, Fish with the highest will be at the start of the list.
        public static int WhishIsBigger(FishEarnPair A, FishEarnPair B)
        {
            // Returning -1 when A earns more puts A first: 5 against 3 gives -1, so the 5 sorts
            // ahead. Equal earnings give 0, which leaves their order to the sort.
            if (A.Earnings > B.Earnings)
            {
                return -1;
            }
            else if (A.Earnings < B.Earnings)
            {
                return 1;
            }
            return 0;
        }


    }

    /// <summary>
    /// One tray slot made of a fish icon, a green strip below it and the earnings text. Being
    /// selected lifts the whole panel a little through lerper.
    /// </summary>
    class FishPanel :  GameObject
    {
       public FishInTankIcon fishicon;
        string Earnings;
        GameObject GreenFrame;
        public Vector2 vScale;
        public bool IsSelected;
        LerpHandler_Float lerper;
        /// <summary>
        /// Static, so every panel uses the lift set by the most recent SetPositionsOnRotate call.
        /// </summary>
        static float PopValue;
        public FishPanel(FishEarnPair fishpair, Player player)
        {
            fishicon = new FishInTankIcon(fishpair.FishIndex,player);
            // Index -1 is the placeholder pair, which is shown as an empty icon.
            if(fishpair.FishIndex == -1)
            {
                fishicon.SetToNone();
            }
            // The cast drops the fraction, so earnings of 12.9 show as $12.
            Earnings = "$" + (int)fishpair.Earnings ;
            GreenFrame = new GameObject();
            GreenFrame.DrawRect = Game1.WHitePixelRect;
            GreenFrame.SetDrawOriginToCentre();
            GreenFrame.SetAllColours(0.2f, 0.6f, 0.2f);

            IsSelected = false;
            lerper = new LerpHandler_Float();
        }

        public bool UpdateFishPanel(Vector2 Offset, Player player, float DeltaTime)
        {
            // The TargetValue checks call SetLerp only when the selection no longer matches the
            // lerp's target, so the lerp is not restarted every frame while the state stays the
            // same.
            if(IsSelected && lerper.TargetValue == 0)
            {
                lerper.SetLerp(false, 0, 1, 4,true);
            }
            else if (!IsSelected && lerper.TargetValue == 1)
            {
                lerper.SetLerp(false, 0, 0, 4,true);
            }

            lerper.UpdateLerpHandler(DeltaTime);

            fishicon.UpdateFishInTankIcon(DeltaTime,IsSelected);
            // Returns whether this panel's icon was tapped; the tray decides what that tap means
            // for selection.
            return fishicon.CheckForTaps(Offset, player);
        }

        public void DrawFishPanel(Vector2 Offset)
        {
            // Lifts the panel by up to PopValue as the selection lerp moves toward 1.
            Offset.Y -= lerper.Value * PopValue;

            fishicon.DrawFishInTankIcon(Offset);

            // The frame and the earnings text share the point below the icon that vLocation sets.
            GreenFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, fishicon.vLocation + Offset + vLocation, vScale);

            TextFunctions.DrawJustifiedText(Earnings, scale, vLocation + fishicon.vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true, false);
        }

        /// <summary>
        /// Places this panel at XPos and advances XPos by 1.1 frame widths, so a frame 100 wide
        /// leaves a gap of 10 before the next panel.
        /// </summary>
        public void SetPositionsOnRotate(ref float XPos)
        {
            fishicon.SetPositionsOnRotate();
            fishicon.vLocation.X = XPos;
            fishicon.vLocation.Y = 600f;
            XPos += fishicon.FramevScale.X * 1.1f;

           scale = OrientationMath.GetScaleToMatchRotation(3.6f, false);
          // The strip sits 0.625 frame heights below the icon centre and is a quarter of the frame
          // high; the selection lift is an eighth of the frame height.
          vLocation = new Vector2(0, fishicon.FramevScale.Y * 0.625f);

            PopValue = fishicon.FramevScale.Y * 0.125f;
            vScale = new Vector2(fishicon.FramevScale.X, fishicon.FramevScale.Y * 0.25f);
        }

    }

    /// <summary>
    /// Owns the panels, the scroll offset and the selection. fishentries and the panel list share
    /// indices, so SelectedIndex is valid for both.
    /// </summary>
    class FishSelectionTray
    {
        List<FishPanel> fishintabnkicons;
        Vector2 ExitOffset;
        /// <summary>
        /// Drag limits passed to SpringDrag; MaxDrag turns negative once the row of panels extends
        /// past 800.
        /// </summary>
        float MaxDrag;
        float DrawOffset;
        float ZeroDragPoint;
        SelectFishHeading selectfishheader;
        LerpHandler_Float lerper;
        public List<FishEarnPair> fishentries;
        public int SelectedIndex;
        bool Exiting;
        public bool ExitComplete;


        public FishSelectionTray(List<FishEarnPair> _fishentries, Player player)
        {
            SelectedIndex = -1;

            fishintabnkicons = new List<FishPanel>();
            // An empty list gets a single -1 placeholder, added to the caller's own list. The tray
            // therefore always has at least one panel, and SetPositionsOnRotate can read panel 0.
            if (_fishentries.Count == 0)
            {
                _fishentries.Add(new FishEarnPair(-1, 0));
            }
            fishentries = _fishentries;
            selectfishheader = new SelectFishHeading();
            for (int i = 0; i < fishentries.Count; i++)
            {
                fishintabnkicons.Add(new FishPanel(fishentries[i],player));
            }

            lerper = new LerpHandler_Float();
            // lerper drives the vertical slide that DrawFishSelectionTray applies, up to 400
            // units.
            lerper.SetLerp(true, 1, 0, 3);
        }

        public void Exit()
        {
            Exiting = true;
            // Once this lerp reaches its target, the next update sets ExitComplete.
            lerper.SetLerp(false, 0, 1, 3, true);
        }

        public bool UpdateFishSelectionTray(Vector2 Offset, Player player, float DeltaTime, out bool WasDeslect)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            WasDeslect = false;

            // A non-zero Offset turns its Y into a downward exit offset capped at 350. For
            // example, Offset.Y 200 gives 200 / 400 * 350 = 175, and any value above 400 gives
            // 350.
            if (Offset != Vector2.Zero)
            {
                float PopMarker = 400f;
                float ExitDistance = 350f;


                //The exit offset sadly can't just be y because it would drag with it. :(
                if (Offset.Y > PopMarker)
                {
                    ExitOffset.Y = ExitDistance;
                }
                else
                {
                    ExitOffset.Y = Offset.Y / PopMarker;
                    ExitOffset.Y *= ExitDistance;
                }
            }
            else
            {
                ExitOffset = Vector2.Zero;
            }

            bool PlayerTappedOnSomething = false;

            // While exiting, drag and taps are ignored and the method returns false.
            if (Exiting)
            {
                if (lerper.Value == lerper.TargetValue)
                {
                    ExitComplete = true;
                }
            }
            else
            {

                // SpringDrag adds this frame's horizontal drag to DrawOffset, using MaxDrag and
                // ZeroDragPoint as its limits; the same offset then moves every panel.
                DrawOffset += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.X, 100f, MaxDrag, ZeroDragPoint, DrawOffset, true);
                Vector2 DragOffset = new Vector2(DrawOffset, 0);
                for (int i = 0; i < fishintabnkicons.Count; i++)
                {
                    bool WasSelectedOnThisFish = fishintabnkicons[i].UpdateFishPanel(ExitOffset + DragOffset, player, DeltaTime);
                    // Tapping the selected panel clears the selection and reports a deselect.
                    // Tapping any other panel selects it and clears all the others.
                    if (WasSelectedOnThisFish)
                    {
                        PlayerTappedOnSomething = true;
                        if (fishintabnkicons[i].IsSelected)//Deslect
                        {
                            fishintabnkicons[i].IsSelected = false;
                            WasDeslect = true;
                            SelectedIndex = -1;
                        }
                        else //Selecting new fish
                        {
                            for(int z = 0; z < fishintabnkicons.Count; z ++)
                            {
                                if (z != i)
                                {
                                    fishintabnkicons[z].IsSelected = false;
                                }
                                else
                                {
                                    fishintabnkicons[z].IsSelected = true;
                                    SelectedIndex = z;
                                }
                            }                            
                        }
                    }
                }
            }

            return PlayerTappedOnSomething;
        }

        public void DrawFishSelectionTray(Vector2 Offset)
           {
            // The heading gets only this slide offset, so it does not scroll sideways or follow
            // the exit offset the way the panels do.
            Offset.Y += lerper.Value * 400f;
            Vector2 DragOffset = new Vector2(DrawOffset, 0);

            for (int i = 0; i < fishintabnkicons.Count; i++)
            {
                fishintabnkicons[i].DrawFishPanel(ExitOffset + DragOffset + Offset);
            }

            selectfishheader.DrawSelectFishHeading(Offset);
        }

        /// <summary>
        /// Lays out the panels from X 50, then sets the drag limit from where the row ends.
        /// Example: ten panels with frames 100 wide end at XPos 50 + 10 * 110 = 1150, so MaxDrag is
        /// 800 - 1150 = -350.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            float XPos = 50f;

            for (int i = 0; i < fishintabnkicons.Count; i++)
            {
                fishintabnkicons[i].SetPositionsOnRotate(ref XPos);
            }

           
            // DrawOffset resets to 100 on every layout, so a rotation drops the current scroll
            // position.
            DrawOffset = 100f;
            MaxDrag = -XPos;
            MaxDrag += 800f;

            if (!Orientation.IsLandscape)
            {
                // In portrait the start offset is scaled and also becomes the spring's zero point.
                DrawOffset *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

                ZeroDragPoint = DrawOffset;
            }

            // The heading sits above panel 0. With a frame 200 high, vLocation.Y is 125, so the
            // heading's Y is 600 - 1.4 * 125 = 425, and the bar is as tall as a panel's strip.
            selectfishheader.SetPositionsOnRotate(fishintabnkicons[0].vScale.Y, fishintabnkicons[0].fishicon.vLocation.Y + fishintabnkicons[0].vLocation.Y * -1.4f);
        }

    }

    /// <summary>
    /// Green bar with the localised heading text, drawn above the tray.
    /// </summary>
    class SelectFishHeading : GameObject
    {
        Vector2 vScale;
        GameObject TextObj;
        string Text;

        public SelectFishHeading():base()
        {
            // The text is upper-cased once here rather than on every draw.
            Text = Localization.GetText(1926).ToUpper();
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(0.2f, 0.6f, 0.2f);
            // The draw call takes its scale, colour and alpha from TextObj.
            TextObj = new GameObject();

        }

        public void DrawSelectFishHeading(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
            TextFunctions.DrawJustifiedText(Text, TextObj.scale, Offset + vLocation, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true, false);
        }

        public void SetPositionsOnRotate(float YScale, float YPos)
        {
            vLocation.X = 512f;
            vLocation.Y = YPos;
            // The bar is 990 wide and centred on X 512.
            vScale = new Vector2(990f, YScale);
            TextObj.scale = OrientationMath.GetScaleToMatchRotation(3.6f, false);
            TextObj.vLocation.Y = vLocation.Y;
            TextObj.vLocation.X = 100f;
        }


    }
}
