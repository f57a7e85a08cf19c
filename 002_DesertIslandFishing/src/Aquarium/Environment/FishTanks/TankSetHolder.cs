/*
 * Holds one slot of the aquarium: its tank layout, a TankRenderer for each tank, and the edge
 * lights around it. The constructor takes the layout from the aquarium pack and builds one
 * renderer per tank, giving each the fish index the pack stores for that position.
 * SetPositionsOnRotate places slots left to right by moving a shared centre cursor across calls,
 * and positions each tank from a per-layout offset list whose order matches the order the tanks
 * were built. Updating returns which tank a tap selected, and drawing runs all back panels first,
 * then all contents, with the lights in a separate later pass. The static helpers map a layout to
 * its tank count, tank size, catalogue rectangle and localized name.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PlayerDir.AquariumState;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using System.Collections.Generic;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks
{

    enum TankLayout { SingleMediumTank, TwoVerticalTanks, ThreeHorizontalTanks, FourSmallTanks, SixVerySmallTanks, TwoBiggerHorizontal, HumongousTank, EmptySlot }
    class TankSetHolder
    {
        TankEdgeLights spotlights;
        List<TankRenderer> tanks;
        public TankLayout thistanklayout;
        Vector2 BaseLocation;
        int XIndex;

        public TankSetHolder(int _XIndex, AquariumPack aquariumPack, Player player)
        {
            XIndex = _XIndex;

            // A null pack means an empty slot, and the EmptySlot case below is the only one that
            // makes no call on the pack.
            if (aquariumPack != null)
                thistanklayout = aquariumPack.tanklayout;
            else
                thistanklayout = TankLayout.EmptySlot;


            spotlights = new TankEdgeLights();
            tanks = new List<TankRenderer>();


            // Each layout adds its tanks in a fixed order, with tank i showing GetFishInHere(i);
            // GetPositionsForLayouts returns the same number of positions in the same order, so a
            // change to one must be matched in the other.
            switch (thistanklayout)
            {
                case TankLayout.SingleMediumTank:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.MediumTank, aquariumPack.GetFishInHere(0), player));
                    break;
                case TankLayout.TwoVerticalTanks:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.LongVertical, aquariumPack.GetFishInHere(0), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.LongVertical, aquariumPack.GetFishInHere(1), player));
                    break;
                case TankLayout.ThreeHorizontalTanks:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.SmallHorizontal, aquariumPack.GetFishInHere(0), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.SmallHorizontal, aquariumPack.GetFishInHere(1), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.SmallHorizontal, aquariumPack.GetFishInHere(2), player));
                    break;
                case TankLayout.FourSmallTanks:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.Small_Standard, aquariumPack.GetFishInHere(0), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.Small_Standard, aquariumPack.GetFishInHere(1), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.Small_Standard, aquariumPack.GetFishInHere(2), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.Small_Standard, aquariumPack.GetFishInHere(3), player));
                    break;
                case TankLayout.SixVerySmallTanks:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.VerySmallSquare, aquariumPack.GetFishInHere(0), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.VerySmallSquare, aquariumPack.GetFishInHere(1), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.VerySmallSquare, aquariumPack.GetFishInHere(2), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.VerySmallSquare, aquariumPack.GetFishInHere(3), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.VerySmallSquare, aquariumPack.GetFishInHere(4), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.VerySmallSquare, aquariumPack.GetFishInHere(5), player));
                    break;
                case TankLayout.TwoBiggerHorizontal:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.LongHorizontal, aquariumPack.GetFishInHere(0), player));
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.LongHorizontal, aquariumPack.GetFishInHere(1), player));
                    break;
                case TankLayout.HumongousTank:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.Humongous, aquariumPack.GetFishInHere(0), player));
                    break;

                // The empty slot still gets one renderer, with fish index -1 and the EmptyTank
                // size, so an empty tank is drawn; GetTankLayoutNumberOfTanks reports 0 for this
                // layout.
                case TankLayout.EmptySlot:
                    tanks.Add(new TankRenderer(aquariumPack, TankSize.EmptyTank, -1, player));
                    break;
            }
        }
        /// <summary>
        /// Returns the index of the tapped tank in this slot, or -1 if none; if several report a
        /// tap in one frame, the last index wins. Every tank is still updated after a hit, so each
        /// fish keeps moving and each hover state stays current.
        /// </summary>
        public int UpdateTankSetHolder(float DeltaTime, Player player)
        {
            int fishselected = -1;
            for (int i = 0; i < tanks.Count; i++)
            {
                if (tanks[i].UpdateTankRenderer(player, DeltaTime))
                    fishselected = i;
            }

            return fishselected;
        }
        public void DrawTanSetHolder()
        {
            // All back panels are drawn before any tank's contents, so one tank's opaque back
            // never covers another tank's fish or glass.
            for (int i = 0; i < tanks.Count; i++)
            {
                tanks[i].DrawTankRenderer();
            }
            for (int i = 0; i < tanks.Count; i++)
            {
                tanks[i].PostDrawTankRenderer();
            }

        }
        /// <summary>
        /// Lights are drawn in their own pass; IsLast decides whether all lights are drawn or only
        /// the first spotlight.
        /// </summary>
        public void PostDrawTanSetHolder(bool IsLast)
        {
            spotlights.DrawTankEdgeLights(IsLast);

        }
        /// <summary>
        /// Center is a running X cursor shared by consecutive slots. It moves right by one scaled
        /// half width to this slot's centre, tanks and lights are placed around that centre, and
        /// then it moves right by the same amount to the slot's right edge. With a scaled half
        /// width of 240 and Center at 1000, the tanks centre on 1240, Center ends at 1480 and
        /// LastHalfOfGap is 240. _scale sets only the lights' scale; the tanks take theirs from the
        /// orientation.
        /// </summary>
        public void SetPositionsOnRotate(float _scale, ref float Center, ref float LastHalfOfGap)
        {

            // Half width per layout before scaling: 620 for the humongous tank, 180 for three
            // horizontal tanks, and 240 for all others.
            float OffsetForLight = 240f;
            if (thistanklayout == TankLayout.HumongousTank)
                OffsetForLight = 620;
            else if (thistanklayout == TankLayout.ThreeHorizontalTanks)
                OffsetForLight = 180;
            OffsetForLight = OrientationMath.GetScaleToMatchRotation(OffsetForLight);

            // The same scaled half width is used both to step the cursor and as the lights'
            // offset, so the spotlights land exactly on the slot's left and right edges.
            Center += OffsetForLight;

            float CenterX = Center;
            float ref_posotion;
            var Locs = GetPositionsForLayouts(out ref_posotion);
            for (int i = 0; i < tanks.Count; i++)
            {
                // X is relative to the slot centre; Y arrives already adjusted for the current
                // orientation.
                tanks[i].SetPositionsOnRotate(CenterX + Locs[i].X, Locs[i].Y);
            }
            // The centre is already scaled, so the spotlights get it as is, the same as the
            // tanks.
            spotlights.SetPositionsOnRotate(_scale, CenterX, OffsetForLight);
            Center += OffsetForLight;

            LastHalfOfGap = OffsetForLight;
        }

        /// <summary>
        /// Returns each tank's offset from the slot centre, one per tank in construction order. The
        /// X offsets that split a layout into two columns are scaled for rotation, while the fixed
        /// Y values are adjusted per orientation at the end. Two-column layouts list the whole left
        /// column first, then the right: FourSmallTanks gives left at -200 and -400, then right at
        /// -200 and -400.
        /// </summary>
        private List<Vector2> GetPositionsForLayouts(out float OffsetForLight)
        {

            List<Vector2> poisiotns = new List<Vector2>();
            OffsetForLight = 150;
            switch (thistanklayout)
            {
                case TankLayout.SingleMediumTank:
                    poisiotns.Add(new Vector2(0f, -300f));
                    break;
                case TankLayout.TwoVerticalTanks:
                    float half = OrientationMath.GetScaleToMatchRotation(110f);
                    poisiotns.Add(new Vector2(-half, -300f));
                    poisiotns.Add(new Vector2(half, -300f));
                    break;
                case TankLayout.ThreeHorizontalTanks:
                    poisiotns.Add(new Vector2(0f, -190f));
                    poisiotns.Add(new Vector2(0f, -310f));
                    poisiotns.Add(new Vector2(0f, -430f));
                    break;
                case TankLayout.FourSmallTanks:
                    float half_4 = OrientationMath.GetScaleToMatchRotation(125f);
                    poisiotns.Add(new Vector2(-half_4, -200f));
                    poisiotns.Add(new Vector2(-half_4, -400f));
                    poisiotns.Add(new Vector2(half_4, -200f));
                    poisiotns.Add(new Vector2(half_4, -400f));
                    break;
                case TankLayout.SixVerySmallTanks:
                    float sixthal = OrientationMath.GetScaleToMatchRotation(70);
                    poisiotns.Add(new Vector2(-sixthal, -180f));
                    poisiotns.Add(new Vector2(-sixthal, -300f));
                    poisiotns.Add(new Vector2(-sixthal, -420f));

                    poisiotns.Add(new Vector2(sixthal, -180f));
                    poisiotns.Add(new Vector2(sixthal, -300f));
                    poisiotns.Add(new Vector2(sixthal, -420f));
                    break;
                case TankLayout.TwoBiggerHorizontal:
                    poisiotns.Add(new Vector2(0, -190f));
                    poisiotns.Add(new Vector2(0, -390f));
                    break;
                case TankLayout.HumongousTank:
                    poisiotns.Add(new Vector2(0, -320f));
                    break;

                case TankLayout.EmptySlot:
                    poisiotns.Add(new Vector2(0, -300f));
                    break;
            }
            // In landscape the Y offset is multiplied by the screen's upward ratio; in portrait it
            // goes through GetVerticalBetweenObjects instead.
            for (int i = 0; i < poisiotns.Count; i++)
            {
                if (Orientation.IsLandscape)
                    poisiotns[i] = new Vector2(poisiotns[i].X, poisiotns[i].Y * Sengine.ScreenRatioUpwardsMultiplier.Y);
                else
                    poisiotns[i] = new Vector2(poisiotns[i].X, OrientationMath.GetVerticalBetweenObjects(poisiotns[i].Y));
            }

            return poisiotns;
        }

        /// <summary>
        /// The slot's right edge, taken from the right ground patch of its lights; it is valid only
        /// after SetPositionsOnRotate.
        /// </summary>
        public void GetMaxDrag(ref float MaxDrag)
        {
            spotlights.GetMaxDrag(ref MaxDrag);
        }

        /// <summary>
        /// Tank count per layout; EmptySlot and any unlisted value give 0.
        /// </summary>
        internal static int GetTankLayoutNumberOfTanks(TankLayout tanklayouttype)
        {
            switch (tanklayouttype)
            {
                case TankLayout.EmptySlot:
                    return 0;
                case TankLayout.FourSmallTanks:
                    return 4;
                case TankLayout.HumongousTank:
                    return 1;
                case TankLayout.SingleMediumTank:
                    return 1;
                case TankLayout.SixVerySmallTanks:
                    return 6;
                case TankLayout.ThreeHorizontalTanks:
                    return 3;
                case TankLayout.TwoBiggerHorizontal:
                    return 2;
                case TankLayout.TwoVerticalTanks:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tank size per layout; EmptySlot falls to the default, VerySmallSquare, while the
        /// constructor builds an EmptyTank for that layout.
        /// </summary>
        internal static TankSize GetTankLayoutToTankSize(TankLayout tanklayout)
        {
            switch (tanklayout)
            {
                case TankLayout.FourSmallTanks:
                    return TankSize.Small_Standard;
                case TankLayout.HumongousTank:
                    return TankSize.Humongous;
                case TankLayout.SingleMediumTank:
                    return TankSize.MediumTank;
                case TankLayout.SixVerySmallTanks:
                    return TankSize.VerySmallSquare;
                case TankLayout.ThreeHorizontalTanks:
                    return TankSize.SmallHorizontal;
                case TankLayout.TwoBiggerHorizontal:
                    return TankSize.LongHorizontal;
                case TankLayout.TwoVerticalTanks:
                    return TankSize.LongVertical;
                default:
                    return TankSize.VerySmallSquare;
            }
        }
        /// <summary>
        /// A fixed rectangle per layout for the catalogue; EmptySlot and any unlisted value fall
        /// back to the FourSmallTanks rectangle.
        /// </summary>
        internal static Rectangle GetTankLayoutToCatalogueRectangle(TankLayout tanklayout)
        {
            switch (tanklayout)
            {
                case TankLayout.FourSmallTanks:
                    return new Rectangle(199, 191, 49, 37);
                case TankLayout.HumongousTank:
                    return new Rectangle(199, 161, 62, 29);
                case TankLayout.SingleMediumTank:
                    return new Rectangle(249, 199, 42, 29);
                case TankLayout.SixVerySmallTanks:
                    return new Rectangle(329, 160, 26,35);
                case TankLayout.ThreeHorizontalTanks:
                    return new Rectangle(332, 196, 23, 32);
                case TankLayout.TwoBiggerHorizontal:
                    return new Rectangle(262, 161,42,37);
                case TankLayout.TwoVerticalTanks:
                    return new Rectangle(292, 199, 39, 29);
                default:
                    return new Rectangle(199, 191, 49, 37);
            }
        }
        /// <summary>
        /// Localized tank-size name per layout; EmptySlot and any unlisted value return a two-space
        /// string without a text lookup.
        /// </summary>
        internal static string GetTankSizeAsString(TankLayout tanklayout, Player player)
        {
            switch (tanklayout)
            {
                case TankLayout.FourSmallTanks:
                    return Localization.GetText(1889);
                case TankLayout.HumongousTank:
                    return Localization.GetText(1890);
                case TankLayout.SingleMediumTank:
                    return Localization.GetText(1891);
                case TankLayout.SixVerySmallTanks:
                    return Localization.GetText(1892);
                case TankLayout.ThreeHorizontalTanks:
                    return Localization.GetText(1893);
                case TankLayout.TwoBiggerHorizontal:
                    return Localization.GetText(1894);
                case TankLayout.TwoVerticalTanks:
                    return Localization.GetText(1895);
                default:
                    return "  ";
            }
        }
    }
}
