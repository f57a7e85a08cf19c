using BrasaVel;
using BrasaVel.PlayServices;
using Spring.Comms;
using BrasaVel.Facebook;

using BrasaVel.Android;

namespace BrasaVel.Helpers
{
    class SocialPairHelper
    {
        
        
    }
}
