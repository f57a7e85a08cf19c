/*
 * Enumerates the socket colours a SocketEntry can carry, plus None.
 */
namespace TorlaVo.PixelCharacter.Sockets
{
    public enum SocketColour
    {
        RedSocket,
        GreenSocket,
        BlueSocket,
        YellowSocket,
        CyanSocket,
        HotPinkSocket,
        WhiteSocket,
        None
    }
}
