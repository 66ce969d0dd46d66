/*
 * Turns the received byte stream into packets and builds outgoing frames. ParsePacket accepts
 * chunks of any size, filling a fixed-size header and then a body whose length the header gives.
 * Each finished frame is decrypted with a per-packet counter, decompressed with QuickLZ when the
 * header asks for it, and queued for FatchPacket. ToMessageData builds send frames with a separate
 * counter, and body buffers come from the shared power-of-two MemCache pool.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Net;
using SymeVo.Net;
using LuaInterface;
using System;

namespace PelnoLor.Net
{

    public class NetworkPacketParser
    {
        byte[] m_headBuff = new byte[HeadSize];
        byte[] m_bodyBuff;

        /// <summary>
        /// Both counters are incremented before each use and passed to the cipher, so the first
        /// packet in each direction uses 1.
        /// </summary>
        uint m_parseCounter;
        uint m_sendCounter;

        Stage m_stage = Stage.FillHead;
        int m_position = 0;
        int m_bodySize = 0;

        Queue<NetworkPacket> m_queue = new Queue<NetworkPacket>();

        public NetworkPacketParser()
        {
        }

        public void ParsePacket(byte[] data, int offset, int length)
        {
            // A chunk may end mid-header or mid-body, and the next call resumes from m_stage and
            // m_position. For example, a 5-byte chunk while the header is filling only moves
            // m_position forward by 5.
            while (length > 0)
            {
                bool bodyFull = false;
                switch (m_stage)
                {
                    case Stage.FillHead:
                        int copyLength = Mathf.Min(length, HeadSize - m_position);
                        Buffer.BlockCopy(data, offset, m_headBuff, m_position, copyLength);
                        m_position += copyLength;
                        offset += copyLength;
                        length -= copyLength;
                        if (m_position == HeadSize)
                        {
                            m_stage = Stage.FillBody;
                            m_position = 0;
                            // The first four bytes, read with BitConverter before decryption, give
                            // the whole frame size including the header. A value of HeadSize + 100
                            // gives a 100-byte body in a 128-byte pooled buffer. Sizes below
                            // HeadSize, or bodies above MaxBodySize, throw.
                            int packetSize = BitConverter.ToInt32(m_headBuff, 0);
                            if (packetSize < HeadSize || packetSize - HeadSize > MaxBodySize)
                            {
                                throw new InvalidDataException("invalid packet size: " + packetSize);
                            }
                            m_bodySize = packetSize - HeadSize;
                            m_bodyBuff = MemCache.Get(m_bodySize);
                            if (m_bodySize == 0)
                            {
                                bodyFull = true;
                            }
                        }
                        break;

                    case Stage.FillBody:
                        // The pooled buffer can be longer than the body, so copying stops at
                        // m_bodySize rather than at the buffer's end.
                        int copyBodyLength = Mathf.Min(length, m_bodySize - m_position);
                        Buffer.BlockCopy(data, offset, m_bodyBuff, m_position, copyBodyLength);
                        m_position += copyBodyLength;
                        offset += copyBodyLength;
                        length -= copyBodyLength;
                        if (m_position == m_bodySize)
                        {
                            bodyFull = true;
                        }
                        break;

                    default:
                        throw new System.InvalidProgramException();
                }

                if (bodyFull)
                {
                    m_parseCounter++;
                    // Parse can return null, and that null is queued like a packet. The buffer
                    // reference is dropped here because the packet or the pool now holds it.
                    m_queue.Enqueue(Parse(m_headBuff, m_bodyBuff, m_bodySize, m_parseCounter));
                    m_bodySize = 0;
                    m_stage = Stage.FillHead;
                    m_position = 0;
                    m_bodyBuff = null;
                }
            }
        }
        
        static NetworkPacket Parse(byte[] headBuff, byte[] bodyBuff, int bodySize, uint parseCounter)
        {
            // Header and body are decrypted first; then the opcode, ask opcode and message length
            // are read big-endian at offsets 4, 6 and 8.
            Encryption.decrypt(headBuff, HeadSize, parseCounter, 4);
            Encryption.decryptBody(bodyBuff, HeadSize, bodySize, parseCounter);

            int opcode = BigEndianUIntHelper.ToShortNormalOffset(headBuff, 4);
            int askOPcode = BigEndianUIntHelper.ToShortNormalOffset(headBuff, 6);
            int msgLength = BigEndianUIntHelper.ToInt32NormalOffSet(headBuff, 8);
            // A positive message length marks a compressed body, and the decompressed size must
            // equal msgLength minus HeaderSize. A mismatch or any QuickLZ exception drops the
            // packet with a log and returns null.
            if (msgLength > 0)
            {
                try
                {
                    int decompress_szie = QuickLZSharp.QuickLZ.get_decompressed_size(bodyBuff);
                    if (msgLength - NetworkPacket.HeaderSize != decompress_szie)
                    {
                        Debugger.LogError("decompressed_size != realsize, {0} != {1}", decompress_szie, msgLength - NetworkPacket.HeaderSize);
                        return null;
                    }

                    byte[] presszied = bodyBuff;
                    bodyBuff = QuickLZSharp.QuickLZ.decompress(bodyBuff);
                    // Only the compressed buffer returns to the pool; the decompressed array's
                    // exact length becomes bodySize.
                    MemCache.Recycle(presszied);
                    bodySize = bodyBuff.Length;
                }
                catch (System.Exception e)
                {
                    Debugger.LogError("QuickLZ caught exception : {0}", e.Message);
                    return null;
                }
            }
            NetworkPacket packet = SymeVo.Singleton<NetworkPacketPool>.Instance.GetOneNetworkPacket();
            packet.SetBuffData((uint)opcode, (ushort)askOPcode, bodyBuff, bodySize);
            return packet;

        }

        static readonly byte[] EmptyBuffer = new byte[0];

        MemoryStream m_headerSerializeStream = new MemoryStream(NetworkPacket.RecvHeaderSize);

        public byte[][] ToMessageData(uint opcode, byte[] data)
        {
            if (data == null) data = EmptyBuffer;
            m_sendCounter++;
            int dataLen = data.Length;
            m_headerSerializeStream.Position = 0;
            m_headerSerializeStream.SetLength(0);


            // Builds a 5-byte header from the leading bytes of BitConverter output: two bytes of
            // total length, two of opcode and one checksum placeholder. Only 16 bits of the length
            // are kept, so RecvHeaderSize + dataLen must stay below 65536.
            m_headerSerializeStream.Write(System.BitConverter.GetBytes(NetworkPacket.RecvHeaderSize + dataLen), 0, 2);
            m_headerSerializeStream.Write(System.BitConverter.GetBytes(opcode), 0, 2);
            m_headerSerializeStream.Write(System.BitConverter.GetBytes(0), 0, 1);//check sum byte

            byte[] headData = m_headerSerializeStream.ToArray();

            // The checksum is the low 8 bits of a CRC32 over header and payload, computed while
            // byte 4 is still zero.
            byte crc32 = (byte)(CRC32.GetCRC32(headData, data) & 0xff);

            headData[4] = crc32;
            Encryption.encrypt(headData, m_sendCounter, 2);

            Encryption.encryptBody(data, headData.Length, dataLen, m_sendCounter);

            return new byte[][] { headData, data };
        }

        public NetworkPacket FatchPacket()
        {
            // Returns null both for an empty queue and for a queued null left by a dropped packet.
            if (m_queue.Count > 0)
            {
                return m_queue.Dequeue();
            }
            return null;
        }

        static readonly int HeadSize = NetworkPacket.HeaderSize;

        // largest power-of-two buffer size that MemCache can hand out
        const int MaxBodySize = 1 << 30;

        /// <summary>
        /// A static pool shared by every parser; each method locks on the dictionary.
        /// </summary>
        public static class MemCache
        {
            static Dictionary<int, Stack<byte[]>> s_cache = new Dictionary<int, Stack<byte[]>>();

            static long s_allocatedSize = 0;
            static long s_currentCacheSize = 0;

            public static byte[] Get(int size)
            {
                lock (s_cache)
                {
                    // Sizes are rounded up to a power of two, so 100 becomes 128 and one stack
                    // serves every request in that range.
                    size = Mathf.NextPowerOfTwo(size);
                    Stack<byte[]> list = null;
                    if (s_cache.TryGetValue(size, out list) && list.Count > 0)
                    {
                        s_currentCacheSize -= size;
                        return list.Pop();
                    }

                    s_allocatedSize += size;
                    return new byte[size];
                }
            }

            public static void Recycle(byte[] data)
            {
                if (data == null) return;
                lock (s_cache)
                {
                    int size = data.Length;
                    // Arrays whose length is not a power of two are not kept, and no stack can
                    // ever hold one.
                    if (!Mathf.IsPowerOfTwo(size)) return;

                    Stack<byte[]> list = null;
                    if (!s_cache.TryGetValue(size, out list))
                    {
                        list = new Stack<byte[]>();
                        s_cache.Add(size, list);
                    }

                    s_currentCacheSize += size;
                    list.Push(data);
                }
            }

            /// <summary>
            /// reduce by half.
            /// </summary>
            public static void Reduce()
            {
                lock (s_cache)
                {
                    foreach (var v in s_cache.Values)
                    {
                        // Pops half of each stack, rounded down: 5 cached buffers leave 3, and a
                        // single buffer stays.
                        int count = v.Count / 2;
                        while (--count >= 0)
                        {
                            v.Pop();
                        }
                    }
                }
            }

        }

        enum Stage
        {
            FillHead,
            FillBody,
        }
    }

}
