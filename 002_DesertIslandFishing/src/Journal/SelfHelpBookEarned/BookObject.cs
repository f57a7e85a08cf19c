/*
 * Animates the centre item on the award reveal screen: a self-help book, a hero's walk frame or a
 * large bait image. After a 0.3s wait the item pops in through `PopLerper` scaled by `baseScale`.
 * A book also starts rotated at 60 and can spin down to 0. `SetPositionsOnRotate` must run before
 * updates, because `baseScale` starts at 0 and the item stays invisible until it is set.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;
using SEngine.Lerp;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.GiveItem;
using DesertIslandFishing.Heroes;



namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class BookObject : GameObject
    {
        PopLerper poplerper;
        float baseScale;
        float Delay;
        Texture2D texturetoUse;
        ObjectType_Reveal objecttype;

        public BookObject(Hero_Or_FriendName heroname, ObjectType_Reveal _objecttype, Player player, int Index=-1)
        {
            objecttype = _objecttype;
            DrawRect = SelfHelpBookData.GetSelfHelpRectangle();
            SetDrawOriginToCentre();
            Rotation = 60f;
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f);
            vLocation = new Vector2(512f, 384f);
            scale = 0;

            Delay = 0.3f;

            texturetoUse = AssetContainer.Device;

            // Hero images come from the sprite sheet rather than the device texture and start
            // unrotated. The `scale` filled by `GetHeroRectangle` is a local, so the object's own
            // scale is unchanged.
            if (heroname != Hero_Or_FriendName.None)
            {
                if (objecttype == ObjectType_Reveal.Hero)
                {
                    texturetoUse = AssetContainer.SpriteSheet;
                    int ImageLeft = 0;
                    int ImageTop = 0;
                    float scale = 0;
                    DrawRect = HeroData.GetHeroRectangle(heroname, AnimationType.Walk, out ImageLeft, out ImageTop, out scale);
                    SetDrawOriginToCentre();
                    Rotation = 0;
                }
            }

            // Bait needs a valid `Index` into the player's bait list; the default of -1 would fail
            // here.
            if (_objecttype == ObjectType_Reveal.Bait)
            {
                texturetoUse = AssetContainer.BaitSheet;
                DrawRect = player.livestats.hookbaitdata.Baits[Index].GetLargeRectangle();
                SetDrawOriginToCentre();

                Rotation = 0;


            }
        }
        public void UpdateBookObject(float DeltaTime, bool WillSpin)
        {
            if (Delay > 0)
            {
                Delay -= DeltaTime;
                return;
            }
            poplerper.OnUpdate(DeltaTime);
            scale = poplerper.CurrentValue * baseScale;


            if (WillSpin)
            {
                // Below 1, the step is multiplied by `Min + (Rotation - Min)`, which equals
                // `Rotation`, so the spin slows as it nears 0.
                if (Rotation < 1)
                {
                    float Min = 0.2f;
                    DeltaTime *= Min + (Rotation - Min);
                }
                DeltaTime *= 2;

                if (Rotation > 0)
                {
                    // Each step removes twice the current rotation per second, but never less than
                    // 7 per second, and stops at 0. Example: at 60 with DeltaTime 0.016, the
                    // doubled step 0.032 takes off 3.84, leaving 56.16.
                    float Spin = Rotation * 2 * DeltaTime;
                    if (Spin < 7 * DeltaTime)
                    {
                        Spin = 7 * DeltaTime;
                    }

                    Rotation -= Spin;
                    if (Rotation < 0)
                    {
                        Rotation = 0;
                    }
                }
            }
        }
        public void DrawBookObject()
        {
            if (Delay <= 0)
            {
                Draw(AssetContainer.pointspritebatch, texturetoUse);
            }
        }
        public void SetPositionsOnRotate()
        {
            // Hero frames are small sprites, so they get a base of 12 instead of 3.
            float mult = 3;
            if (objecttype == ObjectType_Reveal.Hero)
            {
                mult = 12;
            }
            baseScale = OrientationMath.GetScaleToMatchRotation(mult);

            if (Orientation.IsLandscape)
            {
                baseScale *= Sengine.ScreenRationReductionMultiplier.Y* FlagSettings.ScaleFactorForSteam*1.5f;
            }
        }
    }
}
