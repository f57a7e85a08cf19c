/*
 * Clears DisplayNameHasBeenUploadedToServer on a user's social pair container, but only when
 * GetThisSocialPair for SocialType.Selvanex sets its out flag to true. A non-empty
 * PrimaryDisplayName is left as it is. When that name is null or empty, a name is first copied in
 * from the available social pairs.
 */
using System.Collections.Generic;

using BrasaVel;
using BrasaVel.PlayServices;
using Spring.Comms;
using BrasaVel.Facebook;


namespace BrasaVel.Helpers
{
    class ForceDIsplayNameCheck
    {
        internal static void ForceUploadDisplayName(UserData User)
        {
        bool Trash1;
            User.socialpaircontainer.GetThisSocialPair(SocialType.Selvanex, out Trash1);
            
            if(Trash1 == true)
            {
                    if(User.socialpaircontainer.PrimaryDisplayName != null && User.socialpaircontainer.PrimaryDisplayName.Length > 0 )
                    {
                         User.socialpaircontainer.DisplayNameHasBeenUploadedToServer = false;
                    }
                    else
                    {
                        // There is no break, so each pair with a non-empty name overwrites the one
                        // before and the final such pair wins; if no pair has a name, nothing
                        // changes.
                        List<SocialPair> AllAvailablePairs = User.socialpaircontainer.GetAllAvaialbleSocialPairs();
                        
                        for(int i=0; i < AllAvailablePairs.Count; i++)
                        {
                            string DisplayNameVomithThei = AllAvailablePairs[i].GetDisplayName();
                            if(DisplayNameVomithThei != null && DisplayNameVomithThei.Length > 0)
                            {
                                User.socialpaircontainer.PrimaryDisplayName = DisplayNameVomithThei;
                                User.socialpaircontainer.DisplayNameHasBeenUploadedToServer = false;
                            }
                        }                    
                    }
            }
        }
    }
}
