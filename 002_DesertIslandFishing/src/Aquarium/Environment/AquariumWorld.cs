/*
 * Builds and runs the aquarium scene: floor and curtain pieces kept in a list, separate ceiling,
 * welcome sign and ticket booth pieces, the tank manager and the walking characters. Update and
 * Draw walk these parts each frame, and Update returns whichever tank index the tank manager
 * reports as clicked. SetPositionsOnRotate lays everything out again for the current orientation.
 * It also derives the drag limits and the static world edges that walking characters use as start
 * and exit points.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Aquarium.Environment
{
    class AquariumWorld
    {
        /// <summary>
        /// Pieces updated, drawn and laid out together in a loop; the named pieces below are
        /// handled one by one.
        /// </summary>
        List<WorldPiece> worldpieces;
        WorldPiece Cieling;
        WorldPiece Welcome;
        WorldPiece Ticketbooth;

        People.CharacterManager characters;
        public FishTanks.TankManager tankmanager;

        /// <summary>
        /// Horizontal drag limits: MinimumDrag comes from the welcome sign's X, while MaximumDrag
        /// is written by the tank manager during layout.
        /// </summary>
        public float MinimumDrag;
        public float MaximumDrag;

        /// <summary>
        /// Static so walking characters can read them; recalculated on every layout from the drag
        /// limits.
        /// </summary>
        internal static int LeftPointOfWorld = -500;
        internal static int RightPointOfWorld  = 400;

        public AquariumWorld(ContentManager contentmanager, Player player)
        {
            // The sheets are static and loaded only on the first construction; later instances
            // reuse them.
            if (AssetContainer.AquariumSheet == null)
            {
                AssetContainer.AquariumSheet = contentmanager.Load<Texture2D>("AquariumSheet");
                AssetContainer.PeopleSheet = contentmanager.Load<Texture2D>("PeopleSheet");
            }

            Game1.ClsCLR.SetAllColours(0, 0, 0);

            worldpieces = new List<WorldPiece>();

            WorldPiece wp = new WorldPiece();
            AquariumData.GetAquariumPiece(ref wp, AquaPieceType.Floor);
            worldpieces.Add(wp);
            wp = new WorldPiece();
            AquariumData.GetAquariumPiece(ref wp, AquaPieceType.CurtainBackground);
            worldpieces.Add(wp);
            wp = new WorldPiece();

            Ticketbooth = new WorldPiece();
            AquariumData.GetAquariumPiece(ref Ticketbooth, AquaPieceType.TicketBooth);

            Cieling = new WorldPiece();
            AquariumData.GetAquariumPiece(ref Cieling, AquaPieceType.Ceiling);

            Welcome = new WorldPiece();
            AquariumData.GetAquariumPiece(ref Welcome, AquaPieceType.WelcomeSign);

            tankmanager = new FishTanks.TankManager(player);
            // Characters are built before the layout below runs, so their first start points use
            // whatever world edges are already set.
            characters = new People.CharacterManager();

            SetPositionsOnRotate();
        }

        public void RebuildAquariums(Player player)
        {
            tankmanager = new FishTanks.TankManager(player);
            SetPositionsOnRotate();
        }
        public int UpdateAquariumWorld(float DeltaTime, Player player, ref int SubIndexPressed)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // SubIndexPressed is filled by the tank manager through out, overwriting the caller's
            // value.
            int clickedTank = tankmanager.UpdateTankManager(DeltaTime, player, out SubIndexPressed);
            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].UpdateWorldPiece();
            }

            Cieling.UpdateWorldPiece();
            characters.UpdateCharacterManager(DeltaTime);
            Ticketbooth.UpdateWorldPiece();

            return clickedTank;
        }
        public void DrawAquariumWorld()
        {
            // Pieces are drawn in this sequence: list pieces, ceiling, welcome sign, tanks, ticket
            // booth, then characters.
            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].DrawWorldPiece();
            }

            Cieling.DrawWorldPiece();
            Welcome.DrawWorldPiece();
            tankmanager.DrawTankManager();
            Ticketbooth.DrawWorldPiece();
            characters.DrawharacterManager();
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].SetPositionOnRotate();
            }

            characters.SetPositionsOnRotate();
            // Must run before the world edges at the end, which read MaximumDrag.
            tankmanager.SetPositionsOnRotate(ref MaximumDrag);


            Cieling.SetPositionOnRotate();
            Cieling.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            Cieling.vLocation.Y = -900;
            if (!Orientation.IsLandscape)
            {
                Cieling.vLocation.Y = -700;
            }
            Welcome.SetPositionOnRotate();
            // Hangs the sign below the ceiling by offsetting its origin by the ceiling's height,
            // so the ceiling has to be laid out first.
            Welcome.DrawOrigin.Y = -Cieling.DrawRect.Height;
            Welcome.vLocation.Y = Cieling.vLocation.Y;
            Welcome.vLocation.X = OrientationMath.GetScaleToMatchRotation(-440);
            MinimumDrag = Welcome.vLocation.X;


            Ticketbooth.SetPositionOnRotate();
            Ticketbooth.vLocation.X = -350;

            // Edges lie 662 units beyond the drag limits; for example a MinimumDrag of -440 gives
            // a left edge of -1102.
            LeftPointOfWorld = (int)MinimumDrag -(512+150);
            RightPointOfWorld = (int)MaximumDrag + (512 + 150);
        }
    }
}
