// The game server of a player run (README): the tests' GamePeer on 127.0.0.1 at the given port, sending every
// message back and printing what it gets.
using System;
using System.Text;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Peer <port>");
            return 2;
        }
        using (GamePeer peer = new GamePeer(int.Parse(args[0])))
        {
            peer.Echo = true;
            Console.WriteLine("game peer on 127.0.0.1:" + peer.Port);
            foreach (GamePeer.Message m in peer.Received.GetConsumingEnumerable())
            {
                Console.WriteLine("opcode {0}, {1} bytes, crc {2}: {3}", m.Opcode, m.Size, m.CrcOk ? "ok" : "wrong",
                    Encoding.UTF8.GetString(m.Body));
            }
        }
        return 0;
    }
}
