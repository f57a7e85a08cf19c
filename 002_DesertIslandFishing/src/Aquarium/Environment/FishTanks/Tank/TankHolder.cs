/*
 * Pairs one aquarium's tank renderer with a tank button manager and forwards update, draw,
 * post-draw, rotation layout and drag queries to the renderer, with layout also going to the
 * buttons.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DesertIslandFishing;
using DesertIslandFishing.Aquarium.Environment.FishTanks;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank {
    class TankHolder {
        public TankSetHolder tankrenderer;

        TankButtons.TankButtonManager tankbuttons;

        public TankHolder(int XIndex, Player player) {
            // An XIndex at or past the player's aquarium count gives the renderer a null aquarium
            // instead of reading one that is not there.
            if (player.aquariumstatus.GetAllAquariums().Count > XIndex) {
                tankrenderer = new TankSetHolder(XIndex, player.aquariumstatus.GetAquaium(XIndex), player);
            } else {
                tankrenderer = new TankSetHolder(XIndex, null, player);
            }

            tankbuttons = new TankButtons.TankButtonManager();
            tankbuttons.vLocation.X = 0f;
        }

        public int UpdateTankHolder(float DeltaTime, Player player) {
            // Returns the renderer's tapped sub-index; TankManager treats any value above -1 as a
            // tap.
            return tankrenderer.UpdateTankSetHolder(DeltaTime, player);
        }

        public void DrawTankHolder() {
            tankrenderer.DrawTanSetHolder();
        }


        public void PostDrawTankHolder(bool IsLast) {
            tankrenderer.PostDrawTanSetHolder(IsLast);
        }


        public void SetPositionsOnRotate(ref float Center, ref float LastHalfGap) {
            // One scale is computed and handed to both renderer and buttons, so they lay out at
            // the same size.
            float Scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);

            // Center and LastHalfGap are passed by ref, so any change the renderer makes carries
            // on to the next holder in TankManager's loop.
            tankrenderer.SetPositionsOnRotate(Scale, ref Center, ref LastHalfGap);
            tankbuttons.SetPositionsOnRotate(Scale);
        }

        public void GetMaxDrag(ref float MaxDrag) {
            tankrenderer.GetMaxDrag(ref MaxDrag);
        }
    }
}
