// Start program of the web-API replacement, written for this build: serves the store on 127.0.0.1 and, when asked,
// first makes a key file with KeyFileMaker. Example:
//   dotnet run --project stubs/WebApiServer -- --port 5080 --key-file office.seltezo --key-id 1001 --password pass
//       --key-value 77 --controller-port 5000 --door 3001:Entrance --door 3002:Office
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ControllerSubModule.Models;

namespace WebApiServer
{
    /// <summary>
    /// Reads arguments in name and value pairs, where each --door serial:name adds a controller and
    /// an unpaired last argument is dropped. It then serves the store, writes a key file through
    /// KeyFileMaker when --key-file is given, and blocks until Ctrl+C.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            var doors = new List<ControlPointDto>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--door")
                {
                    var parts = args[i + 1].Split(':', 2);
                    doors.Add(new ControlPointDto { Serial = int.Parse(parts[0]), Name = parts.Length > 1 ? parts[1] : parts[0] });
                }
                else options[args[i].TrimStart('-')] = args[i + 1];
            }

            string Option(string name, string fallback) => options.TryGetValue(name, out var v) ? v : fallback;
            using var server = new ApiServer(port: int.Parse(Option("port", "0")));
            server.Start();
            Console.WriteLine($"web API on {server.BaseUrl}");

            if (options.TryGetValue("key-file", out var keyFile))
            {
                var made = KeyFileMaker.Make(server.Store, server.BaseUrl, Option("key-name", "Key"),
                    uint.Parse(Option("key-id", "1001")), Option("password", "pass"), uint.Parse(Option("key-value", "1")),
                    int.Parse(Option("controller-port", "0")), doors);
                File.WriteAllBytes(keyFile, made.File);
                Console.WriteLine($"key file {keyFile}; key bytes {Convert.ToHexString(made.KeyBytes)}; " +
                                  $"key pair {Convert.ToBase64String(made.Key1)} {Convert.ToBase64String(made.Key2)}");
            }

            Console.WriteLine("Ctrl+C stops.");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
        }
    }
}
