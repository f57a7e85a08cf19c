/*
 * Shows a set's progress as a grid of mini icons, one per fish in the set, with held fish opaque
 * and the rest dimmed. The constructor also records whether every fish is held, and IsRedyToTrade
 * returns that value; it is not recomputed if holdings change later. The layout puts three icons
 * per row, centred on the draw position.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Xml.Linq;

namespace DesertIslandFishing.Journal.Entries.SetEntry
{
    class SetCollectionIcon : GameObject
    {
        MinisetIcon[] miniIcons;
        bool SetComplete;
        public SetCollectionIcon(Player player, FishSetCategory _fishset, masterFishCategory master)
        {
            
            miniIcons = new MinisetIcon[player.fishdata.fishbyset[(int)_fishset].fish.Count];

            // Starts true and is cleared by any unheld fish, so a set with no fish counts as
            // complete.
            SetComplete = true;

            for (int i = 0; i < miniIcons.Length; i++)
            {
                bool IsHeld = player.collection.collectionentries[player.fishdata.fishbyset[(int)_fishset].fish[i].THisFishIndex].GetIsCurrentlyHeld();

                if (!IsHeld)
                {
                    SetComplete = false;
                }

                miniIcons[i] = new MinisetIcon(master, IsHeld);
            }
        }


        public bool IsRedyToTrade()
        {
            return SetComplete;
        }


        public void UpdateSetCollectionIcon()
        {

        }


        public void DrawSetCollectionIcon(Vector2 MainLocation)
        {                
            for (int i = 0; i < miniIcons.Length; i++)
            {
                miniIcons[i].DrawMinisetIcon(MainLocation);
            }
            // The layout is recomputed after each draw, so from the next frame on it follows the
            // current orientation.
            SetPositionsOnRotate();
        }


        public void SetPositionsOnRotate()
        {
            float Space = 45;
            float YSpace = 45;

            if (SEngine.Orientation.IsLandscape)
            {
                YSpace = YSpace * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                // Portrait spacing stays near 60; for example, an upward multiplier of 1.2 gives
                // 59.9.
                Space = 60 + (1 - SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant) * 0.5f;
                YSpace = 35 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

            }

            for (int i = 0; i < miniIcons.Length; i++)
            {
                miniIcons[i].SetPositionsOnRotate();
                // Columns land at -Space, 0 and +Space, and rows start at -YSpace. So index 4
                // (column 1, row 1) sits at the origin, (0, 0).
                miniIcons[i].vLocation.X = (i % 3) * Space;
                miniIcons[i].vLocation.X = miniIcons[i].vLocation.X - Space;


                miniIcons[i].vLocation.Y = ((i / 3)) * YSpace;
                miniIcons[i].vLocation.Y = miniIcons[i].vLocation.Y - YSpace;

                if (SEngine.Orientation.IsLandscape)
                {
                    miniIcons[i].vLocation = miniIcons[i].vLocation * FlagSettings.ScaleFactorForSteam;
                }
            }
        }

    }
}
