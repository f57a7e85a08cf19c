/*
 * Keeps a fixed pool of 100 walking characters, 21 of them active at start, and reuses inactive
 * slots instead of creating new controllers. Each update the spawn timer may trigger one spawn
 * into the first inactive slot, then every controller is updated. SetPositionsOnRotate rescales
 * one character or all of them to the orientation's pixel scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.Aquarium.People
{
    class CharacterManager
    {
        List<WalkingGuyController> walkingguys;
        PeopleSPawnTimer peoplespawntimer;

        public CharacterManager()
        {
            walkingguys = new List<WalkingGuyController>();
            // Indices 0 to 20 stay active, so 21 characters are present from the start and the
            // other 79 wait to be spawned.
            for (int i = 0; i < 100; i++)
            {
                WalkingGuyController newGay = new WalkingGuyController();
                Character siteChar = PeopleLoader.GetDude();
                newGay.ActivaeWalkingGuyController(siteChar);

                if (i > 20)
                {
                    newGay.Active = false;
                }

                newGay.character.scale = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale);
                // Characters walk along Y 0; only X changes.
                newGay.character.vLocation.Y = 0;
                newGay.character.TargetLocation.Y = 0;

                walkingguys.Add(newGay);
            }

            peoplespawntimer = new PeopleSPawnTimer();
        }

        public void UpdateCharacterManager(float DeltaTime)
        {
            if (peoplespawntimer.UpdatePeopleSPawnTimer(DeltaTime))
            {
                SpawnNewCHaracter();
            }

            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].UpdateWalkingGuyController(DeltaTime);
            }
        }

        public void SpawnNewCHaracter()
        {
            // Only the first inactive slot is filled; when every slot is active, no spawn happens.
            bool toret = false;
            for (int i = 0; i < walkingguys.Count; i++)
            {
                if (toret == false)
                {
                    if (walkingguys[i].Active == false)
                    {
                        toret = true;

                        // One spawn in four gets a freshly generated character; the rest reuse the
                        // slot's previous character.
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            Character siteChar = PeopleLoader.GetDude();
                            walkingguys[i].ActivaeWalkingGuyController(siteChar, true);

                            SetPositionsOnRotate(i);
                        }
                        else
                        {
                            walkingguys[i].ActivaeWalkingGuyController(walkingguys[i].character, true);

                            SetPositionsOnRotate(i);
                        }
                    }
                }
            }
        }

        public void DrawharacterManager()
        {
            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].DrawWalkingGuyController();
            }
        }

        /// <summary>
        /// An index of -1 rescales every character; any other index rescales just that one, as
        /// after a spawn.
        /// </summary>
        public void SetPositionsOnRotate(int Index = -1)
        {
            float PixelScalee = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale);

            bool IsLandsccape = Orientation.IsLandscape;
            if (Index > -1)
            {
                walkingguys[Index].character.scale = PixelScalee;
                return;
            }

            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].character.scale = PixelScalee;
            }
        }
    }
}
