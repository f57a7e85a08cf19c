/*
 * Declares SocialPairHelper, an internal class with no members.
 */
using BrasaVel;
using BrasaVel.PlayServices;
using Spring.Comms;
using BrasaVel.Facebook;


namespace BrasaVel.Helpers
{
    class SocialPairHelper
    {
        
        
    }
}
