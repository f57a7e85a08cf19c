/*
 * Builds a fixed stack of ocean layers, then advances and draws them in index order each frame,
 * followed by a particle manager shared by every renderer instance. After a rotation, each layer
 * repositions itself and the last layer's vertical location is published in the static YPos.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DesertIslandFishing.ScrollingWorldOcean;

namespace DesertIslandFishing.Game.World.Ocean
{
    class OceanRenderer
    {

        List<OceanLayer> oceanlayers;

        int layers = 15;
        internal static float YPos = 0.0f;
        /// <summary>
        /// Static, so every renderer updates and draws this same manager once per call.
        /// </summary>
        internal static OceanParticlManager oceanparticls = new OceanParticlManager();

        public OceanRenderer()
        {
            layers = 15;
            oceanlayers = new List<OceanLayer>();
            float layerspace = 0.0f;
            for (int c = 0; c < layers; c++)
            {
                // layerspace goes by ref, so a value this constructor changes carries into the
                // next layer.
                OceanLayer TempOceanLayer = new OceanLayer(c, ref layerspace,layers);
                oceanlayers.Add(TempOceanLayer);
            }
        }

        public void UpdateOceanRenderer(float DeltaTime)
        {
            // The loops bound by layers, not oceanlayers.Count, so both must stay equal.
            for (int c = 0; c < layers; c++)
            {
                oceanlayers[c].UpdateOceanLayer(DeltaTime);
            }

            oceanparticls.UpdaeOceanParticlManager(DeltaTime);
        }

        public void SetUpForNewWave()
        {
        }

        public void DoNewWaveNow()
        {
        }

        public void DrawOceanRenderer(SpriteBatch pointspritebatch)
        {
            for (int c = 0; c < layers; c++)
            {
                // Layers are drawn in index order, so higher indices are submitted after lower
                // ones.
                oceanlayers[c].DrawOceanLayer(pointspritebatch);
            }

            oceanparticls.DrawParticlManager();

        }

        public void SetPositionsOnRotate()
        {
            for (int c = 0; c < layers; c++)
            {
                oceanlayers[c].SetPositionsOnRotate();
            }
            // Read only after every layer has repositioned, so YPos reflects the rotated position.
            YPos = oceanlayers[oceanlayers.Count - 1].oceanpiece.vLocation.Y;
        }
    }
}
