/*
 * Catalogues where each aquarium sprite sits on the aquarium sheet and fills in drawing settings
 * for it. GetDecoRect maps a tank size and a decoration index to a source rectangle. When given -1
 * it picks a random index and writes it back, so the caller can reuse that choice.
 * GetAquariumPiece sets a WorldPiece's DrawRect and, for some piece types, its origin, location,
 * tile-draw flag or depth. WorldPiece then draws itself from AssetContainer.AquariumSheet, either
 * through the tile-draw path or the plain offset draw, and rescales its X position and size when
 * orientation changes.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing;
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;

namespace DesertIslandFishing.Aquarium.Environment {
    /// <summary>
    /// Holds data about aquarium parts and how to draw them.
    /// This file contains the core AquariumData catalogue and small WorldPiece wrapper.
    /// </summary>
    class AquariumData {
        /// <summary>
        /// Returns the decoration sprite rect for a given tank size and index.
        /// </summary>
        internal static Rectangle GetDecoRect(TankSize tanksize, ref int GetThisIndex) {
            // A default Rectangle is returned when the size has no case below or the index matches
            // none of that case's branches.
            Rectangle r = new Rectangle();

            // Each case follows the same pattern: a -1 index is replaced by a random one in range
            // and written back through the ref parameter, then the index selects one fixed region
            // of the sheet.
            switch (tanksize) {
                case TankSize.Humongous:
                    if (GetThisIndex == -1) {
                        // Random.Next excludes its upper bound, so Next(0, 2) yields 0 or 1,
                        // matching the two rectangles below; the chosen value stays in
                        // GetThisIndex for later calls.
                        GetThisIndex = Game1.Rnd.Next(0, 2);
                    }

                    // The two Humongous decorations are stacked vertically 175 pixels apart, which
                    // is 174 tall plus a 1-pixel gap.
                    if (GetThisIndex == 0)
                        r = new Rectangle(377, 633, 404, 174);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(377, 808, 404, 174);
                    break;

                case TankSize.Small_Standard:
                    if (GetThisIndex == -1) {
                        GetThisIndex = Game1.Rnd.Next(0, 4);
                    }

                    // The four frames form a 2 by 2 grid with a 73-pixel horizontal and 53-pixel
                    // vertical stride; index 3 is one step right (824 + 73 = 897) and one step
                    // down (355 + 53 = 408).
                    if (GetThisIndex == 0)
                        r = new Rectangle(824, 355, 72, 52);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(897, 355, 72, 52);
                    else if (GetThisIndex == 2)
                        r = new Rectangle(824, 408, 72, 52);
                    else if (GetThisIndex == 3)
                        r = new Rectangle(897, 408, 72, 52);
                    break;

                case TankSize.VerySmallSquare:
                    if (GetThisIndex == -1) {
                        GetThisIndex = Game1.Rnd.Next(0, 6);
                    }

                    // The six frames run in one row with a 36-pixel stride, so index n starts at x
                    // = 452 + 36n; index 3 gives 560.
                    if (GetThisIndex == 0)
                        r = new Rectangle(452, 210, 35, 26);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(488, 210, 35, 26);
                    else if (GetThisIndex == 2)
                        r = new Rectangle(524, 210, 35, 26);
                    else if (GetThisIndex == 3)
                        r = new Rectangle(560, 210, 35, 26);
                    else if (GetThisIndex == 4)
                        r = new Rectangle(596, 210, 35, 26);
                    else if (GetThisIndex == 5)
                        r = new Rectangle(632, 210, 35, 26);
                    break;

                case TankSize.LongHorizontal:
                    if (GetThisIndex == -1) {
                        GetThisIndex = Game1.Rnd.Next(0, 3);
                    }

                    // Frames are stacked vertically with a 53-pixel stride, each 52 tall plus a
                    // 1-pixel gap.
                    if (GetThisIndex == 0)
                        r = new Rectangle(242, 374, 134, 52);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(242, 427, 134, 52);
                    else if (GetThisIndex == 2)
                        r = new Rectangle(242, 480, 134, 52);
                    break;

                case TankSize.LongVertical:
                    if (GetThisIndex == -1) {
                        GetThisIndex = Game1.Rnd.Next(0, 3);
                    }

                    // Frames sit side by side with a 59-pixel stride, each 58 wide plus a 1-pixel
                    // gap.
                    if (GetThisIndex == 0)
                        r = new Rectangle(824, 266, 58, 88);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(883, 266, 58, 88);
                    else if (GetThisIndex == 2)
                        r = new Rectangle(942, 266, 58, 88);
                    break;

                case TankSize.SmallHorizontal:
                    if (GetThisIndex == -1) {
                        GetThisIndex = Game1.Rnd.Next(0, 4);
                    }

                    // Frames are stacked vertically with a 27-pixel stride, each 26 tall plus a
                    // 1-pixel gap.
                    if (GetThisIndex == 0)
                        r = new Rectangle(926, 0, 72, 26);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(926, 27, 72, 26);
                    else if (GetThisIndex == 2)
                        r = new Rectangle(926, 54, 72, 26);
                    else if (GetThisIndex == 3)
                        r = new Rectangle(926, 81, 72, 26);
                    break;

                case TankSize.MediumTank:
                    if (GetThisIndex == -1) {
                        GetThisIndex = Game1.Rnd.Next(0, 2);
                    }

                    // Index 1 uses the same region that GetAquariumPiece assigns to
                    // MediumTankCorals, so it is a different size from index 0.
                    if (GetThisIndex == 0)
                        r = new Rectangle(242, 533, 134, 88);
                    else if (GetThisIndex == 1)
                        r = new Rectangle(416, 147, 140, 34);
                    break;
            }

            return r;
        }

        /// <summary>
        /// Fills out the sprite rect and draw configuration for a given aquarium piece type.
        /// </summary>
        internal static void GetAquariumPiece(ref WorldPiece AquariumPiece, AquaPieceType piecetype) {
            Rectangle r = new Rectangle();

            // Every listed type sets DrawRect. Types that set nothing else keep whatever origin,
            // location, tile-draw flag and depth the piece already had. A type with no case leaves
            // the piece unchanged.
            switch (piecetype) {
                case (AquaPieceType.CurtainBackground):

                    AquariumPiece.DrawRect = new Rectangle(1, 111, 239, 290);
                    // The origin starts at the bottom-left of the 290-pixel-tall region and is
                    // then moved 14 further down, giving an origin Y of 304.
                    AquariumPiece.DrawOrigin = new Vector2(0, AquariumPiece.DrawRect.Height);
                    AquariumPiece.vLocation = new Vector2(0, 0);

                    AquariumPiece.DrawOrigin.Y += 14;
                    // With this flag set, DrawWorldPiece uses WorldOffsetTileDrawObject instead of
                    // the single offset draw.
                    AquariumPiece.UseTileDraw = true;
                    break;

                case (AquaPieceType.Floor):
                    AquariumPiece.DrawRect = new Rectangle(243, 100, 159, 53);
                    AquariumPiece.UseTileDraw = true;

                    AquariumPiece.DrawOrigin = new Vector2(0, 0);
                    AquariumPiece.vLocation = new Vector2(0, 0);

                    // The origin starts at the top-left corner, and adding 14 gives (0, 14).
                    AquariumPiece.DrawOrigin.Y += 14;
                    break;

                case (AquaPieceType.StartRopeThing):
                    AquariumPiece.DrawRect = new Rectangle(416, 183, 34, 19);
                    break;

                case AquaPieceType.MidRopeThing:
                    AquariumPiece.DrawRect = new Rectangle(451, 183, 32, 19);
                    break;

                case AquaPieceType.EndRopeThing:
                    AquariumPiece.DrawRect = new Rectangle(484, 183, 34, 19);
                    break;

                case AquaPieceType.Ceiling:
                    AquariumPiece.DrawRect = new Rectangle(1, 0, 239, 110);
                    AquariumPiece.DrawOrigin = new Vector2(0, AquariumPiece.DrawRect.Height);
                    AquariumPiece.vLocation = new Vector2(0, 0);

                    // This replaces the height-based origin set a few lines up, so the ceiling's
                    // origin Y is 400 rather than 110.
                    AquariumPiece.DrawOrigin.Y = 400;
                    AquariumPiece.UseTileDraw = true;

                    // The ceiling is the only case here that sets depth explicitly, to 0.
                    AquariumPiece.SetZDepth(0f);

                    break;

                case AquaPieceType.SpotLight:
                    AquariumPiece.DrawRect = new Rectangle(0, 402, 110, 315);
                    // The spotlight is anchored at the top centre of its region.
                    AquariumPiece.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                    break;

                case AquaPieceType.SpotLitGround:
                    AquariumPiece.DrawRect = new Rectangle(242, 154, 173, 53);
                    AquariumPiece.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
                    AquariumPiece.DrawOrigin.Y += 14;
                    AquariumPiece.DrawOrigin.Y = 400;
                    break;

                case AquaPieceType.WelcomeSign:
                    AquariumPiece.DrawRect = new Rectangle(304, 297, 67, 61);
                    break;

                case AquaPieceType.TankHole:
                    AquariumPiece.DrawRect = new Rectangle(242, 0, 152, 99);
                    break;

                case AquaPieceType.FishLabelEmpty:
                    AquariumPiece.DrawRect = new Rectangle(242, 297, 30, 68);
                    break;

                case AquaPieceType.FishLabelWithPlus:
                    AquariumPiece.DrawRect = new Rectangle(273, 297, 30, 68);
                    break;

                case AquaPieceType.MediumTankBG:
                    AquariumPiece.DrawRect = new Rectangle(242, 208, 134, 88);
                    break;

                case AquaPieceType.MediumTankCorals:
                    AquariumPiece.DrawRect = new Rectangle(416, 147, 140, 34);
                    // The coral strip is anchored at its middle.
                    AquariumPiece.SetDrawOriginToCentre();
                    break;

                case AquaPieceType.MediumTankGlow:
                    AquariumPiece.DrawRect = new Rectangle(404, 0, 190, 146);
                    break;

                case AquaPieceType.TicketBooth:
                    AquariumPiece.DrawRect = new Rectangle(824, 461, 72, 94);
                    // The anchor starts at the top centre and is then moved 9 pixels above the
                    // sprite's top edge.
                    AquariumPiece.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                    AquariumPiece.DrawOrigin.Y -= 9;
                    break;
                default:
                    break;
            }
        }
    }


    /// <summary>
    /// Thin wrapper for static piece art; optionally uses tile draw helper.
    /// </summary>
    class WorldPiece : GameObject {
        /// <summary>
        /// Chooses between WorldOffsetTileDrawObject and WorldOffsetDraw in DrawWorldPiece;
        /// GetAquariumPiece sets it for curtain, floor and ceiling pieces.
        /// </summary>
        public bool UseTileDraw;

        /// <summary>
        /// This is the unscaled X position. SetPositionOnRotate derives vLocation.X from it, so it
        /// needs to be set before that call.
        /// </summary>
        public Vector2 BaseLocation;

        public WorldPiece()
            : base() {

        }

        public void UpdateWorldPiece() {
        }

        public void DrawWorldPiece() {
            // Both paths draw from AquariumSheet through the AssetContainer.pointspritebatch
            // batch.
            if (UseTileDraw)
                WorldOffsetTileDrawObject(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
            else
                WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
        }

        /// <summary>
        /// Repositions and rescales the piece to match the required drawing for orientation.
        /// </summary>
        public void SetPositionOnRotate() {
            // X is BaseLocation.X times a fixed factor of 3, so a base X of 100 gives 300; Y is
            // left unchanged.
            vLocation.X = BaseLocation.X * 3;

            // Scale comes from the orientation helper, given the same base factor of 3 that is
            // used for X.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
        }
    }
}
