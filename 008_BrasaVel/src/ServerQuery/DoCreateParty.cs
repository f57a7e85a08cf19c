/*
 * Defines the packet shapes for creating a party: a request with a PartyType and two strings, and
 * a response with a flag and two strings.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class CreateParty : DataPacket
    {
        public PartyType t;
        public System.String n;
        public System.String p;
    }

    public class CreatePartyResponse : DataPacket
    {
        public System.Boolean s;
        public System.String c;
        public System.String n;
    }

}
