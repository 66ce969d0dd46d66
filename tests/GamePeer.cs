using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PelnoLor.Net;
using SymeVo.Net;

/// <summary>
/// The game server as the game sees it: a TCP peer on 127.0.0.1 that speaks the packet format of PelnoLor/Net
/// as NetworkPacketParser defines it. The client's packets have a 5-byte header (2-byte size, 2-byte opcode, a
/// CRC byte, little-endian, encrypted after the size); the server's a 12-byte one (4-byte size, then big-endian
/// opcode, answer code and, for a QuickLZ body, the size before compression plus the header). Each direction
/// counts its packets for the cipher from 1, per connection. One client at a time.
/// </summary>
public sealed class GamePeer : IDisposable
{
    public const uint Heartbeat = 3;
    public const uint HeartbeatNoPong = 25;

    public sealed class Message
    {
        public int Size;
        public uint Opcode;
        public byte[] Body;
        public bool CrcOk;
    }

    readonly TcpListener m_Listener;
    readonly object m_WriteLock = new object();
    TcpClient m_Client;
    NetworkStream m_Stream;
    uint m_SendCounter;

    /// <summary>
    /// Every packet the client sent, heartbeats included, in order.
    /// </summary>
    public readonly BlockingCollection<Message> Received = new BlockingCollection<Message>();

    /// <summary>
    /// Answer opcode 3 with an empty opcode 3 packet (25 is never answered).
    /// </summary>
    public volatile bool AnswerHeartbeats = true;

    /// <summary>
    /// Send every other packet back with its opcode and body.
    /// </summary>
    public volatile bool Echo;

    public GamePeer(int port = 0)
    {
        Encryption.Init();
        m_Listener = new TcpListener(IPAddress.Loopback, port);
        m_Listener.Start();
        Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public int Port { get; private set; }

    /// <summary>
    /// The connections accepted so far.
    /// </summary>
    public int Accepted { get; private set; }

    void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = m_Listener.AcceptTcpClient();
                client.NoDelay = true;
                lock (m_WriteLock)
                {
                    CloseClient();
                    m_Client = client;
                    m_Stream = client.GetStream();
                    m_SendCounter = 0;
                    Accepted++;
                }
                new Thread(() => Read(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
            // the listener stopped
        }
        catch (ObjectDisposedException)
        {
        }
    }

    void Read(TcpClient client)
    {
        try
        {
            NetworkStream stream = client.GetStream();
            uint counter = 0;
            while (true)
            {
                byte[] head = ReadExactly(stream, NetworkPacket.RecvHeaderSize);
                if (head == null)
                    return;
                counter++;
                Encryption.decrypt(head, head.Length, counter, 2);
                int size = head[0] | head[1] << 8;
                byte[] body = ReadExactly(stream, size - head.Length);
                if (body == null)
                    return;
                Encryption.decryptBody(body, head.Length, body.Length, counter);
                byte crc = head[4];
                head[4] = 0;
                Message m = new Message
                {
                    Size = size,
                    Opcode = (uint)(head[2] | head[3] << 8),
                    Body = body,
                    CrcOk = crc == (byte)CRC32.GetCRC32(head, body),
                };
                if (m.Opcode == Heartbeat && AnswerHeartbeats)
                    Send(Heartbeat, new byte[0]);
                else if (Echo && m.Opcode != Heartbeat && m.Opcode != HeartbeatNoPong)
                    Send(m.Opcode, m.Body);
                Received.Add(m);
            }
        }
        catch (Exception)
        {
            // the connection ended (or was replaced while an answer was going out)
        }
    }

    static byte[] ReadExactly(NetworkStream stream, int count)
    {
        byte[] buffer = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0)
                return null;
            read += n;
        }
        return buffer;
    }

    /// <summary>
    /// One server packet, framed and encrypted with the next send counter: write the frames in the order
    /// they were made.
    /// </summary>
    public byte[] Frame(uint opcode, byte[] body, ushort answerCode = 0, bool compress = false)
    {
        int plainSize = 0;
        if (compress)
        {
            plainSize = body.Length + NetworkPacket.HeaderSize;
            body = QuickLZLevel1.Compress(body);
        }
        byte[] frame = new byte[NetworkPacket.HeaderSize + body.Length];
        BitConverter.GetBytes(frame.Length).CopyTo(frame, 0);
        frame[4] = (byte)(opcode >> 8);
        frame[5] = (byte)opcode;
        frame[6] = (byte)(answerCode >> 8);
        frame[7] = (byte)answerCode;
        for (int i = 0; i < 4; i++)
            frame[8 + i] = (byte)(plainSize >> (24 - 8 * i));
        byte[] head = new byte[NetworkPacket.HeaderSize];
        Array.Copy(frame, head, head.Length);
        byte[] encryptedBody = (byte[])body.Clone();
        lock (m_WriteLock)
        {
            m_SendCounter++;
            Encryption.encrypt(head, m_SendCounter, 4);
            Encryption.encryptBody(encryptedBody, head.Length, encryptedBody.Length, m_SendCounter);
        }
        head.CopyTo(frame, 0);
        encryptedBody.CopyTo(frame, head.Length);
        return frame;
    }

    /// <summary>
    /// Writes the bytes as one write on the socket (no delay).
    /// </summary>
    public void Write(byte[] bytes)
    {
        lock (m_WriteLock)
        {
            m_Stream.Write(bytes, 0, bytes.Length);
            m_Stream.Flush();
        }
    }

    public void Send(uint opcode, byte[] body)
    {
        lock (m_WriteLock)
        {
            Write(Frame(opcode, body));
        }
    }

    /// <summary>
    /// The next packet other than a heartbeat, or null after the timeout.
    /// </summary>
    public Message NextMessage(int timeoutMs)
    {
        Message m;
        DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        while (Received.TryTake(out m, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
        {
            if (m.Opcode != Heartbeat && m.Opcode != HeartbeatNoPong)
                return m;
        }
        return null;
    }

    public void CloseClient()
    {
        lock (m_WriteLock)
        {
            if (m_Client != null)
                m_Client.Close();
            m_Client = null;
            m_Stream = null;
        }
    }

    public void Dispose()
    {
        m_Listener.Stop();
        CloseClient();
    }

    /// <summary>
    /// QuickLZ 1.5 level 1 compression, the block that stubs/QuickLZ decompresses: greedy matches found through
    /// the same table of "last position with this hash" that the decoder keeps, a 9-byte header.
    /// </summary>
    static class QuickLZLevel1
    {
        const int LiteralTail = 11;

        public static byte[] Compress(byte[] data)
        {
            int n = data.Length;
            List<byte> output = new List<byte>(new byte[9]);
            int[] last = new int[4096];
            int hashed = -1;
            int controlAt = -1;
            uint control = 0;
            int bit = 31;
            int i = 0;
            while (i < n)
            {
                if (bit == 31)
                {
                    PutControl(output, controlAt, control);
                    controlAt = output.Count;
                    output.AddRange(new byte[4]);
                    control = 0;
                    bit = 0;
                }
                int length = 0;
                int hash = 0;
                if (i <= n - LiteralTail)
                {
                    hash = Hash(data, i);
                    int from = last[hash];
                    while (from < i && i + length < n - LiteralTail && length < 255 && data[from + length] == data[i + length])
                        length++;
                    if (length >= 3)
                    {
                        control |= 1u << bit;
                        int code = hash << 4 | (length <= 17 ? length - 2 : 0);
                        output.Add((byte)code);
                        output.Add((byte)(code >> 8));
                        if (length > 17)
                            output.Add((byte)length);
                        HashUpTo(data, last, ref hashed, i);
                        hashed = i + length - 1;
                        i += length;
                    }
                    else
                    {
                        output.Add(data[i++]);
                        HashUpTo(data, last, ref hashed, i - 3);
                    }
                }
                else
                {
                    output.Add(data[i++]);
                }
                bit++;
            }
            PutControl(output, controlAt, control);
            byte[] block = output.ToArray();
            block[0] = 0x47;
            BitConverter.GetBytes(block.Length).CopyTo(block, 1);
            BitConverter.GetBytes(n).CopyTo(block, 5);
            return block;
        }

        static int Hash(byte[] data, int at)
        {
            int v = data[at] | data[at + 1] << 8 | data[at + 2] << 16;
            return ((v >> 12) ^ v) & 0xfff;
        }

        static void HashUpTo(byte[] data, int[] last, ref int hashed, int position)
        {
            while (hashed < position)
            {
                hashed++;
                last[Hash(data, hashed)] = hashed;
            }
        }

        // The highest bit marks the end of the word's 31 flags.
        static void PutControl(List<byte> output, int at, uint control)
        {
            if (at < 0)
                return;
            control |= 0x80000000u;
            for (int k = 0; k < 4; k++)
                output[at + k] = (byte)(control >> (8 * k));
        }
    }
}
