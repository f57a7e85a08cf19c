/*
 * Wraps a SubAccountServerResponse by reference so it can sit in the registration queue.
 */
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.SubAccounts
{
    class SubAccountResponse
    {
        public SubAccountServerResponse serverresposnse;

        public SubAccountResponse(SubAccountServerResponse response) { serverresposnse = response; }
    }
}
