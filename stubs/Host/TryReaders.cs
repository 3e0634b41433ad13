// Part of the start program written for this build: seeds the web-API store with two air keys, writes each key's
// QR text (the JSON AirKeysManager.ParseAndValidateAirKey reads into AirKeyVm) to a .json file and prints it, and
// starts simulated air readers on the Plugin.BLE stand-in's radio: two that hold both keys, one that holds none yet.
// Scan hands a QR text to the barcode-scanner view on the current page, as the camera would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using AirReaderSimulation;
using ControllerSubModule.Helpers;
using GoogleVisionBarCodeScanner;
using WebApiServer;
using Xamarin.Forms;

namespace Host
{
    public static class TryReaders
    {
        public static void Start(ApiStore store, string folder)
        {
            var keys = new[] { (Serial: 7001u, W26: "123,45678", W34: "0012345678"), (Serial: 7002u, W26: "123,45679", W34: "0012345679") }
                .Select(k => new AirKeyRecord { Serial = k.Serial, Key = Enumerable.Range(0, 30).Select(i => (byte)(k.Serial + i * 7)).ToArray(), Wiegand26 = k.W26, Wiegand34 = k.W34, DateUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() }).ToList();
            var readers = new[] { new SimulatedAirReader(0x00A10001) { DisplayName = "Front door" }, new SimulatedAirReader(0x00A10002) { DisplayName = "Back door" }, new SimulatedAirReader(0x00A10003) { DisplayName = "Garage" } };
            foreach (var k in keys)
            {
                k.QrCode = JsonSerializer.Serialize(new Dictionary<string, object> { ["serial"] = k.Serial, ["key"] = HexFormatHelper.EncodeToHex(k.Key), ["wiegand26"] = k.Wiegand26, ["wiegand34"] = k.Wiegand34, ["dttm"] = k.DateUnix });
                lock (store) store.AirKeys.Add(k);
                File.WriteAllText(Path.Combine(folder, $"airkey-{k.Serial}.json"), k.QrCode);
                foreach (var r in readers.Take(2)) r.AddKey(k.Key, k.Serial, k.Wiegand26, k.Wiegand34);
                Console.WriteLine($"[air] key {k.Serial}: scan {k.QrCode}");
            }
            foreach (var r in readers)
            {
                r.Logged += e => Console.WriteLine($"[{r.Name}] {e}");
                r.Register();
            }
            Console.WriteLine($"[air] readers {string.Join(", ", readers.Select(r => r.Name + (r.IsInitialized ? "" : " (uninitialized)")))}; QR files airkey-*.json in {folder}");
        }

        /// <summary>The camera sees a QR code: the scanner view on the current page reports it.</summary>
        public static string Scan(Element element, string text)
        {
            var camera = Find(element);
            if (camera == null) return "no camera on this page";
            return camera.Detect(new List<BarcodeResult> { new BarcodeResult { BarcodeFormat = BarcodeFormats.QRCode, RawValue = text, DisplayValue = text } }) ? null : "the camera is not scanning";
        }

        static CameraView Find(Element e) => e is CameraView c && c.IsVisible ? c
            : ((IElementController)e).LogicalChildren.Reverse().Select(Find).FirstOrDefault(x => x != null);
    }
}
