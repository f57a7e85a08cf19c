/*
 * Lays out and runs an eleven-key numeric pad: ten digit keys plus key 10, each cut from a sprite
 * sheet, each with a highlight sprite that flashes when touched. Keyboard owns the keys, polls
 * every key each frame and returns the index of a pressed one, and draws them all with one shared
 * offset. Landscape puts the keys in a single row. Portrait puts them in a 3x3 grid with 0 and key
 * 10 on a fourth row. SetPositionsOnRotate must run after an orientation change to redo the
 * layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Android.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.Keyboard {
    class Key: GameObject {
        GameObject HighlightKey;
        public int ButtonIndex;
        public Key(int _ButtonIndex) {
            scale = 3;
            ButtonIndex = _ButtonIndex;
            // Key sprites are 27 pixels square and sit 28 apart on the sheet, so key n's source
            // rectangle starts at x = 28n.
            DrawRect = new Rectangle(0, 236, 27, 27);
            DrawRect.X += 28 * ButtonIndex;
            float SpaceBetweenKeys = scale * 28;
            // At scale 3 the row position is x = 84n - 420 + 512, so key 0 sits at 92, key 5 at
            // 512 and key 10 at 932.
            vLocation.X = SpaceBetweenKeys*ButtonIndex;
            vLocation.X -= SpaceBetweenKeys * 5;
            vLocation.X += 512;
            SetDrawOriginToCentre();

            HighlightKey = new GameObject();
            HighlightKey.scale = scale;
            HighlightKey.DrawRect = DrawRect;
            // The highlight uses the sprite directly below the key on the sheet and starts
            // invisible.
            HighlightKey.DrawRect.Y += 28;
            HighlightKey.SetAlpha(0);
            HighlightKey.SetDrawOriginToCentre();
        }

        public bool UpdateKey(Vector2 Offset, Player player, float DeltaTime, bool CanPress, bool StringAtMaxLength) {
            bool ButtonIsPressed = false;
            if (CanPress){
                // Only the first tap slot is tested, and only when its X is not negative.
                if (player.player.touchinput.MultiTouchTapArray[0].X >=0) {
                    // The hit box height is scaled by the screen ratio multiplier's Y, but its
                    // width is not.
                    ButtonIsPressed = MathStuff.CheckPointCollision(true, vLocation+Offset, scale, DrawRect.Width, DrawRect.Height* Sengine.ScreenRationReductionMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]);
                }

                if (ButtonIsPressed) {
                    // Pressing a key while the string is full tints the flash red instead of
                    // white.
                    if (StringAtMaxLength) {
                        HighlightKey.SetAllColours(1, 0.5f, 0.5f);
                    }
                    else {
                        HighlightKey.SetAllColours(1,1,1);
                    }

                    HighlightKey.SetAlpha(false,0.3f,1,0);
                }
            }
            // Colours keep updating even when pressing is blocked, so a fade already running still
            // finishes.
            HighlightKey.UpdateColours( DeltaTime);
            return ButtonIsPressed;
        }

        public void DrawKey(SpriteBatch pointspritebatch, Vector2 Offset) {
            Draw(pointspritebatch, AssetContainer.Device, Offset);
            // The highlight is drawn only while its alpha is above zero.
            if (HighlightKey.fAlpha>0) {
                HighlightKey.Draw(pointspritebatch, AssetContainer.Device, vLocation + Offset);
            }
        }

        public void UpdateHighlightKeyScale() {
            HighlightKey.scale = scale;
        }

        public void SetPositionsOnRotate(int _ButtonIndex){ 
            scale = 3;
            float SpaceBetweenKeys = scale * 28;
            vLocation.X = SpaceBetweenKeys * ButtonIndex;
            vLocation.X -= SpaceBetweenKeys * 5;
            vLocation.X += 512;
            vLocation.Y = 0;

            if (!SEngine.Orientation.IsLandscape){
                scale = OrientationMath.GetScaleToMatchRotation(3, false);
                SpaceBetweenKeys = scale * 28;
                // Portrait grid of three columns: x = spacing*(n%3) - spacing + 512 gives columns
                // at 512 - spacing, 512 and 512 + spacing, and the row is n/3.
                float xID = ButtonIndex % 3;
                vLocation.X = SpaceBetweenKeys * xID;

                int yID = ButtonIndex / 3;
                vLocation.X -= SpaceBetweenKeys * 1;
                vLocation.X += 512;
                vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100) * yID;
            }
            HighlightKey.scale = scale;
        }

    }

    class Keyboard {
        Key[] keys;
        public Keyboard() {
            keys = new Key[11];
            for (int i = 0; i < 11; i++) {
                keys[i] = new Key(i);
            }
        }

            /// <summary>
            /// Every key is updated each frame. If several report a press, the highest index wins;
            /// -1 means no press.
            /// </summary>
            public int UpdateKeyboardManager(Player player, Vector2 Offset, float DeltaTime, bool CanPressButtons, bool StringAtMaxLength) {
            int Pressed = -1;
            for (int i = 0; i < keys.Length; i++) {
                if (keys[i].UpdateKey(Offset, player, DeltaTime, CanPressButtons, StringAtMaxLength)) {
                    Pressed = keys[i].ButtonIndex;
                }
            }

            return Pressed;
        }
        public void DrawKeyboardManager(SpriteBatch pointspritebatch, Vector2 Offset) {
            for (int i = 0; i < keys.Length; i++) {
                keys[i].DrawKey(pointspritebatch, Offset);
            }
        }
        void RearrangeKeyboard() {
            // Keys 1 to 9 fill a 3x3 grid by ButtonIndex-1, so key 1 is top left and key 9 bottom
            // right. In portrait the row values set first are overwritten.
            for (int i = 1; i < keys.Length - 1; i++) {
                keys[i].scale = 3;
                float SpaceBetweenKeys = keys[i].scale * 28;
                keys[i].vLocation.X = SpaceBetweenKeys * keys[i].ButtonIndex;
                keys[i].vLocation.X -= SpaceBetweenKeys * 5;
                keys[i].vLocation.X += 512;
                keys[i].vLocation.Y = 0;

                if (!SEngine.Orientation.IsLandscape) {
                    keys[i].scale = OrientationMath.GetScaleToMatchRotation(3, false);
                    SpaceBetweenKeys = keys[i].scale * 28;
                    float xID = (keys[i].ButtonIndex-1) % 3;
                    keys[i].vLocation.X = SpaceBetweenKeys * xID;

                    int yID = (keys[i].ButtonIndex-1) / 3;
                    keys[i].vLocation.X -= SpaceBetweenKeys * 1;
                    keys[i].vLocation.X += 512;
                    keys[i].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100) * yID;
                }
                keys[i].UpdateHighlightKeyScale();
            }
            // Key 0 goes under key 8 in the middle column and key 10 under key 9 in the right
            // column, both on a fourth row.
            keys[0].scale = keys[8].scale;
            keys[0].vLocation.X = keys[8].vLocation.X;
            keys[0].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100) * 3;
            keys[0].UpdateHighlightKeyScale();

            keys[10].scale = keys[9].scale;
            keys[10].vLocation.X = keys[9].vLocation.X;
            keys[10].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100) * 3;
            keys[10].UpdateHighlightKeyScale();
        }
        public void SetPositionsOnRotate() {
            // Landscape uses each key's own row layout. Portrait uses RearrangeKeyboard instead of
            // the keys' own grid, which would put key 0 top left.
            if (SEngine.Orientation.IsLandscape){
                for (int i = 0; i < 11; i++){
                    keys[i].SetPositionsOnRotate(i);
                }
            }
            else{
 
                RearrangeKeyboard();
            }

        }
    }
}
