/*
 * Declares an empty class whose constructor holds no state.
 */
using Spring.Comms;
    
namespace BrasaVel
{
    public class SocialInitialization
    {


        public SocialInitialization()
        {
        }
    }
}
