/*
 * Lists user regions; the only member is SINGAPORE, with value 0.
 */
using Spring.Comms.Request;
          
namespace Spring.Comms.Core.Region
{
    public enum User_Region
    {
        SINGAPORE
    }
}
