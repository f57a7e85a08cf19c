/*
 * String constants for the heads of the error packets the server sends back after a login, so code
 * can compare a received head against a named value instead of a literal. Conflict, missing
 * sub-account and provider failure each appear once per sign-in route (Facebook, Google, game),
 * followed by three Pix codes.
 */
namespace Spring.Comms.Errors
{
    /// <summary>
    /// Heads of the ErrorDataPackets the server answers a login or sub-account login with.
    /// </summary>
    public class LoginError
    {
        /// <summary>
        /// Each value equals its constant's name, so a head can be matched or logged as either.
        /// </summary>
        public const string FACEBOOK_PIX_ID_CONFLICT = "FACEBOOK_PIX_ID_CONFLICT";
        public const string GOOGLE_PIX_ID_CONFLICT = "GOOGLE_PIX_ID_CONFLICT";
        public const string GAME_PIX_ID_CONFLICT = "GAME_PIX_ID_CONFLICT";
        public const string FACEBOOK_NO_SUB_ACCOUNT = "FACEBOOK_NO_SUB_ACCOUNT";
        public const string GOOGLE_NO_SUB_ACCOUNT = "GOOGLE_NO_SUB_ACCOUNT";
        public const string GAME_NO_SUB_ACCOUNT = "GAME_NO_SUB_ACCOUNT";
        public const string FACEBOOK_PROVIDER_FAIL = "FACEBOOK_PROVIDER_FAIL";
        public const string GOOGLE_PROVIDER_FAIL = "GOOGLE_PROVIDER_FAIL";
        public const string GAME_PROVIDER_FAIL = "GAME_PROVIDER_FAIL";
        public const string GAME_PIX_ID_NOT_THERE = "GAME_PIX_ID_NOT_THERE";
        public const string PIX_NO_SUB_ACCOUNT = "PIX_NO_SUB_ACCOUNT";
        public const string PIX_ACCES_TOKEN_WRONG = "PIX_ACCES_TOKEN_WRONG";
    }
}
