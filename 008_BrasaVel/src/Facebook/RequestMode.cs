/*
 * NONE comes last, so the default RequestMode value is FRIENDS.
 */
namespace BrasaVel.Facebook
{
    public enum RequestMode
    {
        FRIENDS,
        USERINFO,
        NONE,
    }
}
