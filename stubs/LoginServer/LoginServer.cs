// A plain stand-in for the game's login server, which can't be had here. It keeps its users, characters
// and tokens in memory and answers the launcher's operations 9 to 18 in the wire format that
// src/SynchronousSocketClient.cs writes and reads (see shared/protocol.md).
// Usage: mono LoginServer.exe PORT user:password [user:password ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class LoginServer
    {
        private class Account
        {
            public int PlayerId;
            public string Salt;
            public string Hash;
        }

        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly Dictionary<int, string> characters = new Dictionary<int, string>();
        private readonly Dictionary<int, string> tokens = new Dictionary<int, string>();
        private TcpListener listener;

        public LoginServer(IEnumerable<string> users)
        {
            foreach (string pair in users)
            {
                string[] parts = pair.Split(new[] { ':' }, 2);
                string salt = RandomHex(8);
                accounts[parts[0]] = new Account { PlayerId = accounts.Count + 1, Salt = salt, Hash = Hash(parts[1] + salt) };
            }
        }

        public static void Main(string[] args)
        {
            int port = new LoginServer(args.Skip(1)).Start(int.Parse(args[0]));
            Console.WriteLine("Login server stand-in listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /* Listens on 127.0.0.1 (port 0 takes a free one) and answers one connection after another; returns the port */
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Serve()
        {
            while (true)
            {
                using (TcpClient connection = listener.AcceptTcpClient())
                {
                    try
                    {
                        NetworkStream stream = connection.GetStream();
                        // header: protocol key, puzzle key and protocol version, then server version and padding
                        if (ReadExactly(stream, 12) == null)
                            continue; // a connection that sends nothing
                        ReadUint(stream);
                        ReadUint(stream);
                        byte[] reply = Answer(ReadExactly(stream, ReadUint(stream)));
                        stream.Write(reply, 0, reply.Length);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Bad request: " + e.Message);
                    }
                }
            }
        }

        private byte[] Answer(byte[] message)
        {
            int position = 0;
            Func<int> readInt = () =>
            {
                position += 4;
                return message[position - 4] << 24 | message[position - 3] << 16 | message[position - 2] << 8 | message[position - 1];
            };
            Func<string> readString = () =>
            {
                MemoryStream rest = new MemoryStream(message, position, message.Length - position);
                int characters = ReadUint(rest);
                int start = position += (int)rest.Position;
                // the length counts UTF-16 characters: a four-byte UTF-8 sequence is two of them
                while (characters > 0)
                {
                    byte lead = message[position];
                    characters -= lead >= 0xF0 ? 2 : 1;
                    position += lead < 0x80 ? 1 : lead < 0xE0 ? 2 : lead < 0xF0 ? 3 : 4;
                }
                return Encoding.UTF8.GetString(message, start, position - start);
            };

            int operation = readInt(), player = readInt();
            readInt();
            bool isPlayer = accounts.Values.Any(a => a.PlayerId == player);
            Account account;
            switch (operation)
            {
                case 9: // Login with the salted password hash
                    return Reply(Boolean(accounts.TryGetValue(readString(), out account) && account.Hash == readString()));
                case 10: // createCharacter
                    string firstName = readString(), lastName = readString();
                    int[] body = Enumerable.Range(0, 6).Select(i => readInt()).ToArray();
                    bool created = isPlayer && !characters.ContainsKey(player) && firstName != "" && lastName != "";
                    if (created)
                        characters[player] = firstName + " " + lastName + " " + string.Join(" ", body);
                    return Reply(Boolean(created));
                case 11: // userExists
                    return Reply(Boolean(accounts.ContainsKey(readString())));
                case 12: // getPlayerID
                    return accounts.TryGetValue(readString(), out account) ? Reply(BitConverter.GetBytes(account.PlayerId)) : Refuse();
                case 13: // getSalt
                    return accounts.TryGetValue(readString(), out account) ? Reply(String(account.Salt)) : Refuse();
                case 14: // characterExists
                    return Reply(Boolean(characters.ContainsKey(player)));
                case 15: // tokenExists: the player's token, or an empty string
                    string token;
                    tokens.TryGetValue(player, out token);
                    return Reply(String(token ?? ""));
                case 16: // makeToken replaces any token the player had
                    if (!isPlayer)
                        return Refuse();
                    tokens[player] = RandomHex(16);
                    Console.WriteLine("Token for player " + player + ": " + tokens[player]);
                    return Reply(String(tokens[player]));
                case 17: // delToken
                    return Reply(Boolean(tokens.Remove(player)));
                case 18: // deleteCharacter
                    return Reply(Boolean(characters.Remove(player)));
                default:
                    return Refuse();
            }
        }

        /* byte 1 gives the return code's index less 2; return code 3, then two one-byte fields the client skips */
        private static byte[] Reply(byte[] payload)
        {
            return new byte[] { 0, 0, 3, 1, 1 }.Concat(payload).ToArray();
        }

        private static byte[] Refuse()
        {
            return new byte[] { 0, 0, 1 };
        }

        private static byte[] Boolean(bool value)
        {
            return new[] { (byte)(value ? 1 : 0) };
        }

        private static byte[] String(string value)
        {
            return new[] { (byte)value.Length }.Concat(Encoding.ASCII.GetBytes(value)).ToArray();
        }

        /* one byte up to 127, else four bytes, big-endian, with the top bit of the first set */
        private static int ReadUint(Stream stream)
        {
            byte[] first = ReadExactly(stream, 1);
            if (first[0] < 128)
                return first[0];
            byte[] rest = ReadExactly(stream, 3);
            return (first[0] & 127) << 24 | rest[0] << 16 | rest[1] << 8 | rest[2];
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(bytes, read, count - read)) == 0)
                    return null;
            return bytes;
        }

        private static string Hash(string saltedPassword)
        {
            using (SHA256 sha = SHA256.Create())
                return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(saltedPassword)));
        }

        private static string RandomHex(int bytes)
        {
            byte[] random = new byte[bytes];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                generator.GetBytes(random);
            return Hex(random);
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
