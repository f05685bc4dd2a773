/*
 * Accumulates a byte array for outgoing packets, with every append growing the buffer and
 * returning the same builder so calls can be chained. Integers are written big-endian, and the
 * Value methods put a four-byte big-endian length before their payload. Build hands back the
 * internal buffer rather than a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Colony2Launcher
{
    public class PacketBuilder
    {
        private Byte[] buffer = new Byte[0];
        public PacketBuilder appendBytes(Byte[] bytes)
        {
            // grow and copy
            int aCurrentBufferSz = buffer.Length;

            // copy
            Array.Resize(ref buffer, aCurrentBufferSz + bytes.Length);
            bytes.CopyTo(buffer, aCurrentBufferSz);

            return this; // fluent
        }

        public PacketBuilder appendBytesValue(Byte[] bytes)
        {
            // grow and copy
            int aCurrentBufferSz = buffer.Length;

            // copy
            Array.Resize(ref buffer, aCurrentBufferSz + bytes.Length + 4);
            // The prefix counts payload bytes; a 3-byte payload gives 00 00 00 03 followed by
            // those three bytes.
            Byte[] sizebyte = BitConverter.GetBytes(bytes.Length);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(sizebyte);
            sizebyte.CopyTo(buffer, aCurrentBufferSz);
            bytes.CopyTo(buffer, aCurrentBufferSz + 4);

            return this; // fluent
        }

        // This following function appends the values as defined n the modified protocol
        public PacketBuilder appendUint(int value)
        {
            // Values up to 127 take one byte; larger ones take four big-endian bytes with the top
            // bit of the first byte set as a flag, so 300 becomes 80 00 01 2C.
            if (value <= 127)
            {
                Byte[] valueBytes = new Byte[1];
                valueBytes[0] = (Byte)value;
                return appendBytes(valueBytes);
            }
            else
            {
                Byte[] valueBytes = new Byte[4];
                valueBytes[0] = (Byte)(value >> 24 | 128);
                valueBytes[1] = (Byte)(value >> 16);
                valueBytes[2] = (Byte)(value >> 8);
                valueBytes[3] = (Byte)value;
                return appendBytes(valueBytes);
            }
        }

        // This following function defines an int following the java spec
        public PacketBuilder appendInt(int value)
        {
            Byte[] valueBytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(valueBytes);
            return appendBytes(valueBytes);
        }

        // This following function defines an int following the java spec

        public PacketBuilder appendIntValue(int value)
        {
            Byte[] valueBytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(valueBytes);
            // The int goes out as an 8-byte field: a length of 4 followed by the four value bytes.
            return appendBytesValue(valueBytes);

        }

        public PacketBuilder appendString(string value)
        {
            return appendBytes(Encoding.UTF8.GetBytes(value));
        }
        public PacketBuilder appendStringValue(string value)
        {
            // The length prefix is the UTF-8 byte count, which is larger than the character count
            // for non-ASCII text.
            return appendBytesValue(Encoding.UTF8.GetBytes(value));
        }
        public byte[] Build()
        {
            return buffer;
        }


    }
}
