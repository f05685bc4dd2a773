// A plain stand-in for the game, which can't be had here: it prints the arguments that the launcher
// starts it with (game server, player id, token) and exits.
using System;

namespace Stubs
{
    static class Colony2
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Colony2 stand-in: game server " + args[0] + ", player " + args[1] + ", token " + args[2]);
        }
    }
}
