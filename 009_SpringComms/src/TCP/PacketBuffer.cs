using System;
using System.IO;
using System.Text;

namespace Spring.Comms.TCP
{
    /// <summary>
    /// Framing shared by the client and the server. A packet is a 10-byte header, big-endian:
    /// u32 body length, u32 request id, u16 type-name length; then the body: the packet's class
    /// name and its JSON, both UTF-8. A reply carries the id of its request.
    /// </summary>
    public class PacketBuffer
    {
        public const int HEADER_SIZE = 10;
        public const int MAX_BODY_SIZE = 16 * 1024 * 1024;

        public PacketBufferState State = PacketBufferState.NO_HEADER;
        public uint RequestID;
        public string TypeName;
        public string Json;

        byte[] header = new byte[HEADER_SIZE];
        byte[] body;
        int filled;

        public static byte[] MakePacket(uint inRequestID, string inTypeName, string inJson)
        {
            byte[] typeBytes = Encoding.UTF8.GetBytes(inTypeName);
            byte[] jsonBytes = Encoding.UTF8.GetBytes(inJson);
            byte[] packet = new byte[HEADER_SIZE + typeBytes.Length + jsonBytes.Length];
            WriteBigEndian(packet, 0, (uint)(typeBytes.Length + jsonBytes.Length), 4);
            WriteBigEndian(packet, 4, inRequestID, 4);
            WriteBigEndian(packet, 8, (uint)typeBytes.Length, 2);
            typeBytes.CopyTo(packet, HEADER_SIZE);
            jsonBytes.CopyTo(packet, HEADER_SIZE + typeBytes.Length);
            return packet;
        }

        /// <summary>
        /// Takes bytes as they arrive and returns how many it used; when State is DONE, RequestID,
        /// TypeName and Json hold a whole packet and the rest of the bytes belong to the next one
        /// (call Reset first).
        /// </summary>
        public int Add(byte[] inData, int inOffset, int inCount)
        {
            int used = 0;
            if (State == PacketBufferState.NO_HEADER || State == PacketBufferState.WAITING_HEADER)
            {
                State = PacketBufferState.WAITING_HEADER;
                int take = Math.Min(HEADER_SIZE - filled, inCount);
                Array.Copy(inData, inOffset, header, filled, take);
                filled += take;
                used += take;
                if (filled < HEADER_SIZE)
                {
                    return used;
                }
                uint bodyLength = ReadBigEndian(header, 0, 4);
                if (bodyLength > MAX_BODY_SIZE || ReadBigEndian(header, 8, 2) > bodyLength)
                {
                    throw new InvalidOperationException("Bad packet header");
                }
                body = new byte[bodyLength];
                filled = 0;
                State = PacketBufferState.BODY;
            }
            if (State == PacketBufferState.BODY)
            {
                int take = Math.Min(body.Length - filled, inCount - used);
                Array.Copy(inData, inOffset + used, body, filled, take);
                filled += take;
                used += take;
                if (filled == body.Length)
                {
                    int typeLength = (int)ReadBigEndian(header, 8, 2);
                    RequestID = ReadBigEndian(header, 4, 4);
                    TypeName = Encoding.UTF8.GetString(body, 0, typeLength);
                    Json = Encoding.UTF8.GetString(body, typeLength, body.Length - typeLength);
                    State = PacketBufferState.DONE;
                }
            }
            return used;
        }

        /// <summary>
        /// Reads packets until inStream ends, handing each one to inOnPacket.
        /// </summary>
        public static void ReadPackets(Stream inStream, Action<PacketBuffer> inOnPacket)
        {
            PacketBuffer packet = new PacketBuffer();
            byte[] data = new byte[8192];
            int read;
            while ((read = inStream.Read(data, 0, data.Length)) > 0)
            {
                int offset = 0;
                while (offset < read)
                {
                    offset += packet.Add(data, offset, read - offset);
                    if (packet.State == PacketBufferState.DONE)
                    {
                        inOnPacket(packet);
                        packet.Reset();
                    }
                }
            }
        }

        public void Reset()
        {
            State = PacketBufferState.NO_HEADER;
            filled = 0;
            body = null;
        }

        static void WriteBigEndian(byte[] inBuffer, int inOffset, uint inValue, int inSize)
        {
            for (int i = 0; i < inSize; i++)
            {
                inBuffer[inOffset + i] = (byte)(inValue >> (8 * (inSize - 1 - i)));
            }
        }

        static uint ReadBigEndian(byte[] inBuffer, int inOffset, int inSize)
        {
            uint value = 0;
            for (int i = 0; i < inSize; i++)
            {
                value = (value << 8) | inBuffer[inOffset + i];
            }
            return value;
        }
    }
}
