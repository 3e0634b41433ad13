// Stand-in for the access controller, written for this build: runs the controller simulator on its own.
// dotnet run --project stubs/ControllerSimulator -- --serial 1001 [--port 5000] [--key1 BASE64 --key2 BASE64]
//     [--password TEXT] [--key HEX=granted|denied|timedenied|expired|notinlist|out] ...
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ControllerSimulation
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            uint serial = 0;
            var port = 0;
            string key1 = null, key2 = null, password = null;
            var keys = new List<(byte[], PassStatus)>();

            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                var value = args[i + 1];
                switch (args[i])
                {
                    case "--serial": serial = uint.Parse(value); break;
                    case "--port": port = int.Parse(value); break;
                    case "--key1": key1 = value; break;
                    case "--key2": key2 = value; break;
                    case "--password": password = value; break;
                    case "--key":
                        var parts = value.Split('=');
                        keys.Add((Convert.FromHexString(parts[0]), parts.Length > 1 ? ParseStatus(parts[1]) : PassStatus.Granted));
                        break;
                    default:
                        Console.Error.WriteLine($"unknown option {args[i]}");
                        return 2;
                }
            }

            if (serial == 0)
            {
                Console.Error.WriteLine("usage: --serial N [--port N] [--key1 BASE64 --key2 BASE64] [--password P] [--key HEX=status]...");
                return 2;
            }

            if (key1 == null || key2 == null)
            {
                key1 = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
                key2 = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
                Console.WriteLine($"key pair (for the key file): key1={key1} key2={key2}");
            }

            using var simulator = new ControllerSimulator(serial, Convert.FromBase64String(key1), Convert.FromBase64String(key2), password)
            {
                Log = Console.WriteLine
            };
            foreach (var (key, status) in keys) simulator.AddKey(key, status);

            simulator.Start(port);
            Console.WriteLine($"controller {serial} listening on 127.0.0.1:{simulator.Port}");

            var stopped = new TaskCompletionSource<bool>();
            Console.CancelKeyPress += (_, e) => { e.Cancel = true; stopped.TrySetResult(true); };
            await stopped.Task;
            return 0;
        }

        static PassStatus ParseStatus(string text) => text.ToLowerInvariant() switch
        {
            "granted" => PassStatus.Granted,
            "denied" => PassStatus.Denied,
            "timedenied" => PassStatus.TimeDenied,
            "expired" => PassStatus.Expired,
            "notinlist" => PassStatus.NotInList,
            "out" => PassStatus.KeyIsOut,
            _ => throw new ArgumentException($"unknown key status {text}")
        };
    }
}
