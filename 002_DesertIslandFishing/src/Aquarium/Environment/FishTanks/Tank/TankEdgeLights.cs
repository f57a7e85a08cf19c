/*
 * Builds four aquarium pieces for the edges of one tank set and keeps them in one list whose index
 * order matters: two spotlights at 0.2 alpha, then two lit-ground patches. SetPositionsOnRotate
 * places them after each rotation, putting even indices left of the set's centre and odd ones
 * right. Drawing shows the first spotlight for every set and the other three pieces only for the
 * last set.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using System.Collections.Generic;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank
{
    class TankEdgeLights
    {
        List<WorldPiece> SpotLights;
        public TankEdgeLights()
        {
            SpotLights = new List<WorldPiece>();
            WorldPiece worldPiece;
            worldPiece = new WorldPiece();
            AquariumData.GetAquariumPiece(ref worldPiece, AquaPieceType.SpotLight);
            worldPiece.SetAlpha(0.2f);
            SpotLights.Add(worldPiece);

            worldPiece = new WorldPiece();
            AquariumData.GetAquariumPiece(ref worldPiece, AquaPieceType.SpotLight);
            SpotLights.Add(worldPiece);
            worldPiece.SetAlpha(0.2f);
            worldPiece = new WorldPiece();
            AquariumData.GetAquariumPiece(ref worldPiece, AquaPieceType.SpotLitGround);
            SpotLights.Add(worldPiece);
            worldPiece = new WorldPiece();
            AquariumData.GetAquariumPiece(ref worldPiece, AquaPieceType.SpotLitGround);
            SpotLights.Add(worldPiece);
        }
        public void DrawTankEdgeLights(bool IsLast)
        {
            for (int i = 0; i < SpotLights.Count; i++)
            {
                // Index 0, the left spotlight, is drawn for every set; the right spotlight and
                // both ground patches are drawn only when IsLast is true.
                if(i == 0 || IsLast)
                SpotLights[i].DrawWorldPiece();
            }
        }
        public void SetPositionsOnRotate(float ParentScale, float CenterXOfParent, float OffsetForLight)
        {
            float s = OffsetForLight;
            for (int i = 0; i < SpotLights.Count; i++)
            {
                SpotLights[i].SetPositionOnRotate();
                SpotLights[i].vLocation.X = CenterXOfParent;
                SpotLights[i].scale = ParentScale;
                // Even indices (left spotlight, left ground) sit at centre minus the offset and
                // odd ones at centre plus it; for a centre of 500 and an offset of 240, they land
                // at 260 and 740.
                if (i % 2 == 0)
                {
                    SpotLights[i].vLocation.X -= s;
                }
                else
                {
                    SpotLights[i].vLocation.X += s;
                }
            }
        }

        /// <summary>
        /// Index 3 is the right-hand ground patch at centre plus offset, so this reports the set's
        /// right edge; it is only meaningful after SetPositionsOnRotate.
        /// </summary>
        public void GetMaxDrag(ref float MaxDrag)
        {
            MaxDrag = SpotLights[3].vLocation.X;
        }
    }
}
