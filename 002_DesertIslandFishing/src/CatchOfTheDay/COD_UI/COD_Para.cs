/*
 * Splits a string at each '~' into separate COD_Text lines and draws them stacked vOffset apart,
 * either left-aligned in grey or centred. vOffset stays 0 until SetPositionsOnRotate sets it to
 * 15, so until then every line is drawn in the same place.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI {
    class COD_Para {
        List<COD_Text> texts;
        float vOffset;

        public Vector2 pos;


        public COD_Para(string str) {
            SetString(str);
        }

        /// <summary>
        /// Each call rebuilds the line list and resets every line to the given scale; for example,
        /// "A~B" becomes two lines with B drawn vOffset below A.
        /// </summary>
        public void SetString(string str, float scale = 1) {
            texts = new List<COD_Text>();

            var strs = str.Split('~');
            foreach (var s in strs) texts.Add(new COD_Text(s));

            SetScale(scale);
        }

        public void DrawLeft(Vector2 pos_) {
            for(int i =0; i < texts.Count(); ++i) {
                texts[i].DrawLeft(pos_ + new Vector2(0, i * vOffset));
            }
        }
        public void DrawCenter(Vector2 pos_) {
            for (int i = 0; i < texts.Count(); ++i) {
                texts[i].Draw(pos_ + new Vector2(0, i * vOffset), false);
            }
        }
        public void SetScale(float scale) {
            foreach (var t in texts) t.scale = scale;
        }

        public void SetPositionsOnRotate(){
            vOffset = 15; 
        }
  

      
    }
}
