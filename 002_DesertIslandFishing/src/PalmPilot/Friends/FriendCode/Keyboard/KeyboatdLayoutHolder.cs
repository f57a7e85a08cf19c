/*
 * Builds a friend-code string from the numeric keyboard and blinks a text cursor after it. It also
 * shows a bottom button at index 0, which is activated only when the string reaches its maximum
 * length. Each update feeds the keys and the text the same combined offset, but
 * ExtraOffsetBetweenKeysAndText moves only the keys. The update reports key presses and
 * bottom-button presses back to the caller. SetPositionsOnRotate re-lays out keyboard, text and
 * bottom buttons for the current orientation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Android.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.Keyboard {
    class KeyboatdLayoutHolder {
        Keyboard keyboardlayoutmanager;
        LerpHandler_Float lerper;
        public string CurrentString;
        TextDisplayForKeyBoard textfisplayforkeys;
        Vector2 Position;
        int MaxCharacters;
        float CursorTimer;
        public bool StringIsAtMaximum;
        //moves the Text and the Keys Apart as a whole:
        Vector2 ExtraOffsetBetweenKeysAndText;
        Vector2 DDITIONALOffset;

        BottomButtons.BottomButtonManager bottombuttonmanager;
        public KeyboatdLayoutHolder(int _MaxCharacters) {
            keyboardlayoutmanager = new Keyboard();
            lerper = new LerpHandler_Float();
            Position = new Vector2(0, 500);
            textfisplayforkeys = new TextDisplayForKeyBoard(_MaxCharacters);
            MaxCharacters = _MaxCharacters;
            CurrentString = "";
            StringIsAtMaximum = false;
            bottombuttonmanager = new BottomButtons.BottomButtonManager(PartyScreenState.EnterUserCode);
        }

        public bool UpdateKeyLayoutHolder(Player player, Vector2 Offset, float DeltaTime, out bool PressedAddFriend) {
            PressedAddFriend = false;
            bool PressedAKey = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // Keys accept touches only while the lerp value is zero and Offset.X is zero. A full
            // string is passed down so pressed keys flash red.
            int Pressed = keyboardlayoutmanager.UpdateKeyboardManager(player, Offset+new Vector2(0, lerper.Value)+Position + ExtraOffsetBetweenKeysAndText+DDITIONALOffset, DeltaTime, lerper.Value == 0 && Offset.X == 0, (CurrentString.Length >= MaxCharacters));
            if (Pressed > -1) {
                PressedAKey = true;
                // Touch input is emptied after any key press.
                player.player.touchinput.EmptyTouchInput(false);
                CursorTimer = 0.6f;
                // Indices 0 to 9 append their digit when there is room. Index 10 drops the last
                // character; on an empty string the copy loop runs zero times, so the string stays
                // empty.
                if (Pressed < 10) {
                    if (CurrentString.Length < MaxCharacters) {
                        CurrentString += Pressed.ToString();
                    }
                }
                else {
                    string newstring = "";
                    for (int i = 0; i < CurrentString.Length - 1; i++) {
                        newstring += CurrentString[i].ToString();
                    }
                    CurrentString = newstring;
                }
                // Recomputed after every press, so a deletion clears the flag and deactivates
                // button 0 again.
                StringIsAtMaximum = false;
                if (CurrentString.Length==MaxCharacters) {
                    StringIsAtMaximum = true;
                    bottombuttonmanager.ActivateOne(0, true);
                }
                else {

                    bottombuttonmanager.ActivateOne(0, false);
                }

            }
            if (bottombuttonmanager.UpdateBottomButtonManager(Offset, player, DeltaTime)>-1) {
                PressedAddFriend = true;
            }

            // The cursor cycle is 0.6 s. The timer starts at 0, so the first update wraps it
            // straight to 0.6.
            CursorTimer -= DeltaTime;
            if (CursorTimer < 0) {
                CursorTimer = 0.6f;
            }
            return PressedAKey;
        }
        public void DrawKeyLayoutHolder(SpriteBatch pointspritebatch, Vector2 Offset) {
            keyboardlayoutmanager.DrawKeyboardManager(pointspritebatch, Offset+new Vector2(0, lerper.Value) + Position + ExtraOffsetBetweenKeysAndText + DDITIONALOffset);
            string TextString = CurrentString;
            // The underscore shows while the timer is at or below 0.2, the last third of each 0.6
            // s cycle. After a key press it stays hidden for 0.4 s, and it never shows on a full
            // string.
            if (CursorTimer <= 0.2f&&TextString.Length<MaxCharacters) {
                TextString += "_";
            }
            textfisplayforkeys.DrawTextDisplayForKeyBoard(pointspritebatch, TextString, Offset + new Vector2(0, lerper.Value) + Position+DDITIONALOffset);
            // Bottom buttons use the plain Offset, without the lerp value or Position.
            bottombuttonmanager.DrawBottomButtonManager(Offset);
        }

        public void SetPositionsOnRotate(){
            keyboardlayoutmanager.SetPositionsOnRotate();
            ExtraOffsetBetweenKeysAndText = new Vector2(0, 0);
            DDITIONALOffset = new Vector2(0, 0);
            // In portrait the whole layout moves up by a 60-unit vertical step. The keys move up a
            // further 100-unit step relative to the text.
            if (!SEngine.Orientation.IsLandscape){
                ExtraOffsetBetweenKeysAndText.Y = -OrientationMath.GetVerticalBetweenObjects(100);
                DDITIONALOffset.Y = -OrientationMath.GetVerticalBetweenObjects(60);
            }

            Position = new Vector2(0,500);
            textfisplayforkeys.SetPostionsOnRotate();
            bottombuttonmanager.SetPositionsOnRotate();
        }
    }
}
