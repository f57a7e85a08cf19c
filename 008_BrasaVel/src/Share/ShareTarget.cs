/*
 * Share destinations; bestForPlatform is 0, the default, and None is last.
 */
namespace BrasaVel.Share
{
    public enum ShareTarget : int
    {
        bestForPlatform,
        GeneralShare,
        FaceBook,
        Twitter,
        None,
    }
}
