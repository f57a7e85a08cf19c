/*
 * Wraps the player's in-app purchase user, creating it on construction and handing the save file's
 * reader or writer straight to it for loading and saving.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.GeneralUI.GameHUD;
using SEngine.Time;
using SIAP = TaldeVan;
using IAP = TaldeVan.IAP_User;

namespace DesertIslandFishing.PlayerDir
{
    class InApP
    {

        public IAP.IAPUser iapuser;

        public InApP()
        {
            iapuser = new IAP.IAPUser();
        }
        



        public void LoadInApP(Reader reader)
        {
            iapuser.LoadIAPUser(reader);
        }
        public void SaveInApP(Writer writer)
        {
            iapuser.SaveIAPUser(writer);
        }



    }
}
