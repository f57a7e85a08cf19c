/*
 * Identifiers for text database strings; Count equals the number of identifiers before it.
 */
namespace TRC_Helper.TextDB
{
    enum StringID
    {
        ControllerDisconnectHeading,
        ControllerDisconnectBody,


        QuitGame,
        Yes,
        No,

        AccountConflict,

        OK,

        SignInFailed,
        UserNotFound,

        Count
    };
}
