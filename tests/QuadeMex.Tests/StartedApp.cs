using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace QuadeMex.Tests
{
    /// <summary>The app, started once per run by the start program (stubs/Host) on its own data folder, driven by typed lines.</summary>
    public static class StartedApp
    {
        static string _data;

        static readonly Lazy<bool> Started = new Lazy<bool>(() =>
        {
            new AppData();
            _data = Environment.GetEnvironmentVariable("QUADEMEX_DATA");
            Host.Program.Start();
            return true;
        });

        public static string Page => Step(null);

        /// <summary>Applies a line as the start program does and gives the page text after it.</summary>
        public static string Step(string line)
        {
            _ = Started.Value;
            Environment.SetEnvironmentVariable("QUADEMEX_DATA", _data);
            return line == null ? Host.Program.Render() : Host.Program.Step(line);
        }

        /// <summary>Applies a line, then gives the page text once it matches the pattern (or after ten seconds).</summary>
        public static string Step(string line, string pattern)
        {
            var page = Step(line);
            for (var i = 0; i < 100 && !Regex.IsMatch(page, pattern); i++)
            {
                Thread.Sleep(100);
                page = Page;
            }
            return page;
        }

        public static string TryFile(string name) => Started.Value ? Path.Combine(_data, "data", "try", name) : null;

        /// <summary>Writes a key file into the try folder for a key (password "pass" + raw id) that the started web-API replacement knows.</summary>
        public static string MakeKeyFile(string fileName, string keyName, uint rawId, params ControllerSubModule.Models.ControlPointDto[] doors)
        {
            var api = Host.Program.Servers.Api;
            var file = TryFile(fileName);
            File.WriteAllBytes(file, WebApiServer.KeyFileMaker.Make(api.Store, api.BaseUrl, keyName, rawId, "pass" + rawId, rawId, 0, doors).File);
            return file;
        }
    }
}
