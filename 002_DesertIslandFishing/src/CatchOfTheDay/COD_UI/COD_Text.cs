/*
 * One line of text with its own scale and position. The implicit conversions to and from string
 * let a string be assigned where a COD_Text is expected. Draw goes through CODInfoManager.DrawText
 * with a black-or-not flag, while DrawLeft uses DrawTextNormal in a fixed dark grey of 0.3 on each
 * channel.
 */
using DesertIslandFishing.CatchOfTheDay;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI {
    class COD_Text {
        public string str;
        public float scale;
        public Vector2 pos;



        public COD_Text(string str_ = "") {
            str = str_;
            scale = 1;
            pos = new Vector2();
        }
      
        public static implicit operator COD_Text(string str) {
            return new COD_Text(str);
        }
        public static implicit operator string(COD_Text t) {
            return t.str;
        }


        public void Draw(Vector2 pos, bool isBlack = false) {
            CODInfoManager.DrawText(str, pos, scale, isBlack);
        }
        public void DrawLeft(Vector2 pos) {
            CODInfoManager.DrawTextNormal(str, pos, scale, new Color(0.3f, 0.3f, 0.3f));
        }

      

    }
}
