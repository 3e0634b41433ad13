// Part of the start program written for this build: starts the replacement web-API server and a simulated access
// controller on 127.0.0.1 (free ports) and makes two key files for a try with the project's own encryption
// (KeyFileMaker): one whose key the controller grants, one it denies. Both keys open doors 3001 and 3002 of the
// controller; only 3001 answers, so 3002 shows Offline.
using System;
using System.IO;
using ControllerSimulation;
using ControllerSubModule.Models;
using WebApiServer;
using XamBasePacket.Services.Api;

namespace Host
{
    public sealed class TryServers : IDisposable
    {
        const uint Controller = 3001;
        int _controllerPort;

        public ApiServer Api { get; private set; }
        public ControllerSimulator Door { get; private set; }

        public void Start(string folder)
        {
            // A later start on the same data folder keeps the ports and the key pair, so imported keys still work.
            Directory.CreateDirectory(folder);
            var saved = Path.Combine(folder, "servers.txt");
            var last = File.Exists(saved) ? File.ReadAllText(saved).Split(' ') : null;
            if (last != null) _first = new MadeKey { Key1 = Convert.FromBase64String(last[2]), Key2 = Convert.FromBase64String(last[3]) };
            Api = new ApiServer(port: last != null ? int.Parse(last[0]) : 0);
            Api.Start();
            HttpClientProvider.HostRedirects["airkeys.example"] = new Uri(Api.BaseUrl);
            var doors = new[] { new ControlPointDto { Serial = 3001, Name = "Entrance", AlarmLocation = 1 }, new ControlPointDto { Serial = 3002, Name = "Office" } };
            var granted = Make(folder, "granted.vke", "Staff", 1001, doors);
            var denied = Make(folder, "denied.vke", "Visitor", 1002, doors);
            Door = new ControllerSimulator(Controller, granted.Key1, granted.Key2) { Log = m => Console.WriteLine("[controller] " + m) };
            Door.AddKey(granted.KeyBytes, PassStatus.Granted);
            Door.AddKey(denied.KeyBytes, PassStatus.Denied);
            _controllerPort = Door.Start(last != null ? int.Parse(last[1]) : 0);
            File.WriteAllText(saved, $"{Api.Port} {_controllerPort} {Convert.ToBase64String(granted.Key1)} {Convert.ToBase64String(granted.Key2)}");
            granted.Record.Port = denied.Record.Port = _controllerPort;
            TryReaders.Start(Api.Store, folder);
            Console.WriteLine($"[servers] web API {Api.BaseUrl}; controller {Controller} on 127.0.0.1:{_controllerPort}; key files in {folder}");
        }

        // Both keys share the controller's key pair, as keys issued for one site do.
        MadeKey _first;

        MadeKey Make(string folder, string file, string name, uint rawId, ControlPointDto[] doors)
        {
            var made = KeyFileMaker.Make(Api.Store, Api.BaseUrl, name, rawId, "pass" + rawId, rawId, 0, doors, key1: _first?.Key1, key2: _first?.Key2);
            _first ??= made;
            File.WriteAllBytes(Path.Combine(folder, file), made.File);
            return made;
        }

        public string Controllers(string command)
        {
            if (command == "stop") Door.Stop();
            else if (command == "start") Door.Start(_controllerPort);
            else return "controller start|stop";
            return $"controller {Controller} " + (command == "stop" ? "stopped" : "started");
        }

        public void Dispose()
        {
            Door?.Dispose();
            Api.Dispose();
        }
    }
}
