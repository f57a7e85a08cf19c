/*
 * Defines the four kinds of perfect catch secret and the framed slot that shows one bait or hook
 * icon. A slot for an exclusive kind also carries an EX badge. The normal layout places each frame
 * by its index and draws the badge and icon at the frame's location. The tin card layout draws the
 * frame at a zero location with a shifted DrawOrigin and a given rotation, so the frame and icon
 * turn together about the offset point.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ProductPage.FishSecrets
{
    /// <summary>
    /// The type decides whether a frame gets an EX badge and which popup text a question-mark tap
    /// shows.
    /// </summary>
    public enum SecretType
    {
        Bait,
        Hook,
        ExclusiveBait,
        ExclusiveHook

    }

    class PerfectCatchFrame:GameObject
    {
        PerfectCatchIcon perfectcatchicon;

        public SecretType Secrettype;

        EXObject exobj = null;

        public bool IsBait;
        public PerfectCatchFrame(int BaitOfHookIndex, bool _IsBait, Player player, SecretType secrettype)
        {
            IsBait = _IsBait;
            Secrettype = secrettype;
            perfectcatchicon = new PerfectCatchIcon(BaitOfHookIndex, IsBait, player);
            // Hook frames use a 33x40 source at (43,75), and bait frames use a source of the same
            // size at (183,0).
            DrawRect = new Rectangle(43, 75, 33, 40);

            if (IsBait == true)
            {
                DrawRect.X = 183;
                DrawRect.Y = 0;
            }

            SetDrawOriginToCentre();

            if(secrettype == SecretType.ExclusiveBait || secrettype == SecretType.ExclusiveHook)
            {
                exobj = new EXObject();
            }
        }

        /// <summary>
        /// Greys and dims the frame, switches the icon to its question mark, and locks the badge if
        /// there is one.
        /// </summary>
        public void SetAsQuestionMark()
        {
            SetAllColours(0.5f, 0.5f, 0.5f);
            SetAlpha(0.4f);
            perfectcatchicon.SetAsQuestionMark();
            if (exobj != null)
            {
                exobj.SetLocked();
            }
        }

        public void SetForTin(int ThisIndex, int TotalNumberOfIcons, bool IsFoil)
        {
            vLocation = Vector2.Zero;
            DrawOrigin = new Vector2(-33 , 85);

            // The count becomes the last index, so ReversIndex counts from the end of the row.
            // With three icons, indices 0, 1 and 2 get origin X values of 49, 8 and -33.
            TotalNumberOfIcons--;

            int ReversIndex = TotalNumberOfIcons - ThisIndex;

            if(ReversIndex != 0)
            {
                DrawOrigin.X += 41 * (ReversIndex);//so that baits are to the right. size of baits is bigger.
            }


            // The icon's origin follows the frame's origin, adjusted by half the icon's size and a
            // fixed (17,24), so both turn about the same point.
            perfectcatchicon.DrawOrigin = DrawOrigin;
            perfectcatchicon.DrawOrigin += new Vector2(perfectcatchicon.DrawRect.Width / 2, perfectcatchicon.DrawRect.Height / 2);
            perfectcatchicon.DrawOrigin -= new Vector2(17, 24);

            // Tin frames are white at 0.3 alpha. Foil tins switch to foil sources at Y 185 and
            // draw fully opaque.
            SetAllColours(1, 1, 1);
            SetAlpha(0.3f);

            if(IsFoil == true)
            {
                if(IsBait == true)
                {
                    DrawRect.X = 308;
                    DrawRect.Y = 185;
                }
                else
                {
                    DrawRect.X = 274;
                    DrawRect.Y = 185;
                }

                SetAlpha(1);
            }
        }

        public bool IsQuestionMark()
        {
            return perfectcatchicon.GetIsQuestionMark();
        }

        public bool UpdatePerfectCatchFrame(Vector2 Offset, Player player)
        {
            bool toreturn = false;

            // A negative X means no release this frame.
            if( player.player.touchinput.ReleaseTapArray[0].X >= 0 &&  MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]) == true)
            {
                toreturn = true;
            }
            // The icon is updated whether or not the frame was hit.
            perfectcatchicon.UpdatePerfectCatchIcon(Offset,player);

            return toreturn;
        }

        public void DrawPerfectCatchFrameForTinCard(Vector2 Offset,float _Rotation)
        {
            // The location is forced to zero so rotation happens about the tin origin. After this,
            // a normal draw places the frame at Offset until SetPositionsOnRotate runs again.
            vLocation = Vector2.Zero;
            Rotation = _Rotation;
            perfectcatchicon.Rotation = Rotation;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            
            perfectcatchicon.DrawPerfectCatchIcon(Offset + vLocation);
        }

        public void DrawPerfectCatchFrame(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            if(exobj != null)
            {
                exobj.DrawEXObject(Offset + vLocation);
            }
            perfectcatchicon.DrawPerfectCatchIcon(Offset + vLocation);
        }

        public void SetPositionsOnRotate(int ArrayIndex, float YPos, bool forTindCard = false,float scaleModifier = 1)
        {
            // The caller's scale modifier applies only in landscape.
            float ScaleFactor = 1f;

            if(Orientation.IsLandscape == true)
            {
                ScaleFactor = scaleModifier;
            }

            scale = OrientationMath.GetScaleToMatchRotation(3f * ScaleFactor);
            // Slots are one frame width apart plus a gap of 4. If scale and factor were both 1,
            // the slot would be 37, and index 2 would get X 74 plus half a slot, which is 92.5.
            float SpaceBetween = ((scale * DrawRect.Width) + 4 * ScaleFactor);
            vLocation.X = SpaceBetween * ArrayIndex;

            // Adding half a slot keeps the centred frame inside its slot.
            vLocation.X += SpaceBetween * 0.5f;

            if(Orientation.IsLandscape== true)
            {
                if (forTindCard == false)
                {
                    vLocation.Y += (DrawRect.Height * scale * 0.5f) * Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else
                {
                    // For a landscape tin card the scale is reduced, and the vertical shift uses
                    // half the frame's width instead of its height.
                    scale *= Sengine.ScreenRationReductionMultiplier.Y;
                    vLocation.Y += (DrawRect.Width * 0.5f * scale);
                }
            }
            else
            {
                vLocation.Y += (DrawRect.Height * 0.5f * scale) * Sengine.ScreenRationReductionMultiplier.Y;
            }


            perfectcatchicon.SetPositionsOnRotate(YPos, forTindCard,scaleModifier);

            if(exobj != null)
            {
                // The badge takes the frame's final scale.
                exobj.SetPositionsOnRotate(scale);
            }

            // For the tin layout the icon's origin is rebuilt from the frame's origin. For a real
            // icon, both the origin and the (17,24) adjustment are scaled by 1.5, and a question
            // mark keeps them unscaled.
            if(forTindCard == true)
            {

                perfectcatchicon.DrawOrigin = DrawOrigin;
                if (perfectcatchicon.GetIsQuestionMark() == false)
                {
                    perfectcatchicon.DrawOrigin *= 1.5f;
                }
               
                perfectcatchicon.DrawOrigin += new Vector2(perfectcatchicon.DrawRect.Width / 2, perfectcatchicon.DrawRect.Height / 2);

                Vector2 ModificationVector = new Vector2(17, 24);
                if(perfectcatchicon.GetIsQuestionMark() == false )
                {
                    ModificationVector *= 1.5f;
                }
                
                perfectcatchicon.DrawOrigin -= ModificationVector;
            }
        }
    }
}
