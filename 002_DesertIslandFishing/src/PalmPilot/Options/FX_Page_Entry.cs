/*
 * Builds an options-page volume control that cycles music or sound-effect volume in steps of 0.2.
 * VolumeButton owns one VolumeIcon and five VolumeBar sprites. It reads the current volume from
 * the music or effects manager and pushes it into them through SetVolume. After an optional delay,
 * the control slides in horizontally, and it handles touch only once the slide has finished.
 * SetPositionsOnRotate must run before input or drawing, because it sizes the touch rectangle from
 * the icon's rectangle and scale.
 */
using SEngine;
using DesertIslandFishing.Audio;
using SEngine.Rendering;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Options
{
    class VolumeButton
    { 
        /// <summary>
        /// Bar i is lit when (int)(volume * 5) &gt; i. For example, a volume of 0.6 gives 3, so
        /// bars 0–2 are lit.
        /// </summary>
        VolumeBar[] barentries;
        VolumeIcon volumebutton;
        public Vector2 Location;

        bool IsMusic;
        Vector2 TouchOrigin;
        Vector2 TouchSize;
        float SpawnDelay;
        /// <summary>
        /// The lerp value is added to X as value * 1024. At 1 the control sits 1024 pixels to the
        /// right, and at 0 it sits in place.
        /// </summary>
        LerpHandler_Float lerper;

        /// <summary>
        /// True while a touch is inside the hit area. It enlarges the icon and bars when drawing.
        /// </summary>
        bool MouseOver;

        public VolumeButton(bool _IsMusic) 
        {
            MouseOver = false;            
            IsMusic = _IsMusic;
            volumebutton = new VolumeIcon(IsMusic);
            barentries = new VolumeBar[5];
            for (int i = 0; i < barentries.Length; i++)
            {
                barentries[i] = new VolumeBar(i);
            }
            lerper = new LerpHandler_Float();
            SetVolume();
        }

        public void SetDelay(float Delay)
        {
            SpawnDelay = Delay;
            lerper.SetLerp(true, 1, 0, 3, true);
        }

        void SetVolume()
        {
            float volume = MusicManager.MusicVol;
            if (!IsMusic) volume = SoundEffectsManager.SFXVolume;
            volumebutton.SetVolume(volume);
            int barsofar = (int)(volume * 5);
            for (int i = 0; i < barentries.Length; i++)
            {
                barentries[i].SetState(barsofar > i);
            }
        }

        public void UpdateVolumeButton(Player player, float DeltaTime, Vector2 Offset)
        {
            if (SpawnDelay > 0)
            {
                // Returning here keeps the lerp frozen until the delay has run out, so the
                // slide-in starts only after the delay.
                SpawnDelay -= DeltaTime;
                return;
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // Input is ignored, and the hover state cleared, until the slide has fully reached 0.
            if (lerper.Value == 0)
            {
                bool delayreset = false;
                if (MouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0) //if the mouse is not ontop anymore, check that its left the screen, if it has we need to reset it.                
                {
                    MouseOver = false;
                    delayreset = true;
                }
                // The code treats a positive X as an active touch. The hover hit area is
                // TouchSize, placed at Location + Offset + TouchOrigin.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0 || delayreset)
                {
                    if (MathStuff.CheckPointCollision(true, Location + Offset + TouchOrigin, 1, TouchSize.X, TouchSize.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        MouseOver = true;
                    }
                    else
                        MouseOver = false;
                }
                else
                    MouseOver = false;
                // A step is taken on a release inside the hit area. It is also taken when
                // delayreset is set, so a touch that leaves the screen while hovering counts as a
                // tap.
                if ((player.player.touchinput.ReleaseTapArray[0].X > 0  || (delayreset)) &&
                    (MathStuff.CheckPointCollision(true, Location + Offset + TouchOrigin, 1, TouchSize.X, TouchSize.Y, player.player.touchinput.ReleaseTapArray[0]) || (delayreset)))
                {
                    if (IsMusic)
                    {
                        MusicManager.MusicVol += 0.2f;
                        // Stepping past 1 wraps to 0. For example, 1.0 + 0.2 = 1.2, which becomes
                        // 0, so the levels cycle 0, 0.2 … 1, 0.
                        if (MusicManager.MusicVol > 1) MusicManager.MusicVol = 0;
                        MusicManager.SetVolumeForOptions(MusicManager.MusicVol);
                    }
                    else
                    {
                        SoundEffectsManager.SFXVolume += 0.2f;
                        if (SoundEffectsManager.SFXVolume > 1) SoundEffectsManager.SFXVolume = 0;
                        // Plays a short effect after each effects-volume change.
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.MorseLong, 0, 1);
                    }
                    // Refreshes the icon frame and the lit bars for the new level.
                    SetVolume();
                    return;
                }
            }
            else
                MouseOver = false;
        }

        public void DrawVolumeButton(Vector2 Offset)
        {            
            Offset += Location;
            Offset.X += lerper.Value * 1024;
            volumebutton.DrawVolumeIcon(Offset, MouseOver);
            for (int i = 0; i < barentries.Length; i++)
            {
                barentries[i].DrawVolumeBar(Offset, MouseOver);
            }
        }

        public void SetPositionsOnRotate()
        {
            volumebutton.SetPositionsOnRotate();
            for (int i = 0; i < barentries.Length; i++)
            {
                barentries[i].SetPositionsOnRotate();
            }
            // With an icon width of 70 and scale 1, the size is 140×70 and the origin Y becomes
            // −35. The area is two icon widths wide and vertically centred on Location. In
            // portrait, both Y values are halved.
            TouchOrigin = new Vector2(0, volumebutton.scale * volumebutton.DrawRect.Width);
            TouchSize = new Vector2(volumebutton.scale * volumebutton.DrawRect.Width*2, TouchOrigin.Y);
            
            TouchOrigin.Y *= -0.5f;
            if (!Orientation.IsLandscape)
            {
                TouchSize.Y *= 0.5f;
                TouchOrigin.Y *= 0.5f;
            }
        }
    }

    /// <summary>
    /// A bar is a white pixel stretched to vScale, anchored at its right-centre, and tinted black.
    /// </summary>
    class VolumeBar : GameObject
    {
        Vector2 vScale;
        int EntryIndex;
        Vector2 Multiplier = Vector2.One;

        public VolumeBar(int _EntryIndex)
        {
            EntryIndex = _EntryIndex;
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToPoint(DrawOriginPosition.RightCentre);
            SetAllColours(0,0,0);            
        }

        public void SetState(bool Active)
        {
            // Unlit bars are drawn at 0.2 alpha rather than hidden.
            if (Active) 
                SetAlpha(1);
            else
                SetAlpha(0.2f);
        }

        public void UpdateVolumeBar()
        {
        }

        public void DrawVolumeBar(Vector2 Offset, bool MouseIsOver)
        {
            Multiplier = Vector2.One;
            // Hovering stretches the bar's height by 10%.
            if (MouseIsOver) Multiplier.Y = 1.1f;
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale * Multiplier);
        }

        public void SetPositionsOnRotate()
        {
            // Bar heights grow with the index. Bar 2 is 10×30 before the orientation conversion,
            // and it sits at X = 2 × 15 = 30 in landscape.
            vScale = new Vector2(10, 10 * (1 + EntryIndex));
            vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(vScale, true, true, true);
            float spaceing = 15;
            if (!Orientation.IsLandscape) spaceing = OrientationMath.GetScaleToMatchRotation(15, false);
            vLocation.X = EntryIndex * spaceing;
        }
    }
 
    class VolumeIcon : GameObject
    {
        bool IsMusic;
        public VolumeIcon(bool _IsMusic)
        {
            IsMusic = _IsMusic;
        }
        public void SetVolume(float Volume)
        {
            // A volume of exactly 0 selects the mute frame. The centre origin is set after the
            // rectangle changes.
            if (Volume == 0)
                SetRect(true);
            else
                SetRect(false);
            SetDrawOriginToPoint(DrawOriginPosition.Centre);
        }

        void SetRect(bool Mute)
        {
            // The frame X depends on the type and mute state. Effects use 567, or 641 when muted.
            // Music uses 417, or 491 when muted.
            DrawRect = new Microsoft.Xna.Framework.Rectangle(567, 952, 70, 72);
            if (!IsMusic && Mute) DrawRect.X = 641;
            if (IsMusic)
            {
                if (Mute)
                    DrawRect.X = 491;
                else
                    DrawRect.X = 417;
            }
        }

        public void DrawVolumeIcon(Vector2 Offset, bool MouseOver)
        {
            float multiple = 1;
            if (MouseOver) multiple = 1.1f;
            Draw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, Offset, scale * multiple, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1, false);
        }
    }
     
    class VolumeFrame : GameObject
    {
        Vector2 VScale;

        public VolumeFrame()
        {
        }

        public void UpdateVolumeFrame()
        {
        }

        public void DrawVolumeFrame()
        {            
        }

        public void SetPositionsOnRotate()
        {            
        }
    }
}
