// Stand-in for the MES interface unit, the device this tool configures. It is not the device: it
// listens on this machine only, signs the tool in, answers the requests the tool sends with the
// structures of the data access layer, keeps the files put to it in a folder (a card format
// empties it) and gives them back on get, list and delete, and answers lookups. Its answers come
// from what was put to it: the project it runs (taken from its folder at start and on an update),
// run/stop, test settings, the firmware update lock, the add-ins installed, the card's use and the
// log of a one-shot. It reaches no device and no database and runs no jobs beyond a one-shot and no
// add-in, so its logs hold no more. It never registers a licence.
using System;
using System.Net;
using System.Threading;

namespace UnitStandIn
{
    /// <summary>
    /// Starts the stand-in with the settings of the command line and runs until it is stopped.
    /// </summary>
    internal static class Program
    {
        private const string USAGE =
            "usage: UnitStandIn.exe [--address 127.0.0.1] [--port 50000] [--lookup-port 50001]\n" +
            "       [--folder UnitStandInFiles] [--user NAME] [--password TEXT] [--idle-timeout MS]\n" +
            "       [--type-name NAME] [--func-version 02]\n" +
            "--type-name: the newer model's type name (006 CommunicationConst.MESIF_TYPE_NEW_NAME) by default,\n" +
            "       or the older model's (CommunicationConst.MESIF_TYPE_NAME), with --func-version 09";

        private static int Main(string[] args)
        {
            UnitStandInServer server = new UnitStandInServer();

            try
            {
                if (args.Length % 2 != 0)
                {
                    throw new FormatException();
                }
                for (int i = 0; i < args.Length; i += 2)
                {
                    string value = args[i + 1];
                    switch (args[i])
                    {
                        case "--address": server.Address = IPAddress.Parse(value); break;
                        case "--port": server.Port = int.Parse(value); break;
                        case "--lookup-port": server.LookupPort = int.Parse(value); break;
                        case "--folder": server.Folder = value; break;
                        case "--user": server.UserName = value; break;
                        case "--password": server.Password = value; break;
                        case "--idle-timeout": server.IdleTimeout = int.Parse(value); break;
                        case "--type-name": server.TypeName = value; break;
                        case "--func-version": server.FuncVersion = value; break;
                        default: throw new FormatException();
                    }
                }
            }
            catch (FormatException)
            {
                Console.Error.WriteLine(USAGE);
                return 1;
            }

            server.Start();
            Console.WriteLine("Unit stand-in listening on {0}:{1}, lookup on port {2}, files in {3}",
                server.Address, server.Port, server.LookupPort, server.Folder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
