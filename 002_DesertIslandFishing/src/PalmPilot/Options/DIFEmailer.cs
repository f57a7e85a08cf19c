/*
 * Composes a support email and hands it to the platform email sender with a localized subject. The
 * body is localized text, followed by one line for each of three social IDs (friend code, PixUID,
 * game UID) whose lookup sets the out flag.
 */
using SEngine;
using BrasaVel;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Options
{
    class DIFEmailer
    {        
        public static void SendEmail(Player player)
        {         
            string txt = SEngine.Localization.Localization.GetText(2116);
            UserData tuser = player.socialmanager.GetUser();
            bool fail = false;
            // A line is appended only when the out flag comes back true. The same flag and pair
            // variables are reused for each lookup.
            SocialPair tpair = tuser.socialpaircontainer.GetThisSocialPair(SocialType.FriendCode, out fail);
            if (fail) txt = txt + "\n FriendCode: " + tpair.UID;            
            tpair =  tuser.socialpaircontainer.GetThisSocialPair(SocialType.Selvanex, out fail);
            if (fail) txt = txt + "\n PixUID: " + tpair.UID;
            tpair = tuser.socialpaircontainer.GetThisSocialPair(SocialType.DIF_UID, out fail);
            if (fail) txt = txt + "\n GameUID: " + tpair.UID;
            
            Email_Sender.SendEmail(SEngine.Localization.Localization.GetText(2115), txt, "support@fishinggame.example", Game1.refMainActivity);
        }
    }
}
