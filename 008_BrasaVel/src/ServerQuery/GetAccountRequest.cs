/*
 * Serializable DataPacket pair: a request carrying a string and a SocialType, and a reply carrying
 * one string.
 */
using System;
using Spring.Comms;

namespace BrasaVel.ServerQuery
{
    [Serializable]
    class GetAccount : DataPacket
    {
        public string p;
        public Spring.Comms.SocialType s;
    }

    [Serializable]
    class GetAccountResponse : DataPacket
    {
        public string i;
    }
}
