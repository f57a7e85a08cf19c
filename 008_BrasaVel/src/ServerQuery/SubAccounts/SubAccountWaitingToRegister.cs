/*
 * Describes a sub-account awaiting server registration: its social type, UID, access token and Pix
 * id.
 */
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.SubAccounts
{
    class SubAccountWaitingToRegister
    {
        public Spring.Comms.SocialType SubAccountTypeToBeRegistered;
        public string SubAccountUID;
        public string PixonID;
        public string subAccAToken;

        /// <summary>
        /// The token comes third and the Pix UID last, which differs from the field order, so
        /// callers must keep this argument order.
        /// </summary>
        public SubAccountWaitingToRegister(
            Spring.Comms.SocialType _SubAccountTypeToBeRegistered,
            string _SubAccountUID,
            string _SubAccAToken,
            string _PixUID
            )
        {
            SubAccountTypeToBeRegistered = _SubAccountTypeToBeRegistered;
            SubAccountUID = _SubAccountUID;
            subAccAToken = _SubAccAToken;
            PixonID = _PixUID;
        }
    }
}
