// Stand-in for the barcode scanner library (camera view + image scanning) the app uses; it has no decoder of its own.
// A host hands it results: CameraView.Detect(...) for what the camera saw, Methods.ImageScanner for scanning images.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GoogleVisionBarCodeScanner
{
    [Flags]
    public enum BarcodeFormats
    {
        None = 0, Code128 = 1, Code39 = 2, Code93 = 4, CodaBar = 8, DataMatrix = 16, Ean13 = 32, Ean8 = 64,
        Itf = 128, QRCode = 256, Upca = 512, Upce = 1024, Pdf417 = 2048, Aztec = 4096, All = 0xFFFF
    }

    public class BarcodeResult
    {
        public BarcodeFormats BarcodeFormat { get; set; }
        public string DisplayValue { get; set; }
        public string RawValue { get; set; }
    }

    public class OnDetectedEventArg : EventArgs
    {
        public List<BarcodeResult> BarcodeResults { get; set; }
        public byte[] ImageData { get; set; }
    }

    public static class Methods
    {
        internal static BarcodeFormats SupportedFormats { get; private set; } = BarcodeFormats.All;

        /// <summary>Decoder for still images, set by the host; without one an image yields no barcodes.</summary>
        public static Func<byte[], Task<List<BarcodeResult>>> ImageScanner { get; set; }

        public static void SetSupportBarcodeFormat(BarcodeFormats formats) => SupportedFormats = formats;

        internal static List<BarcodeResult> Supported(IEnumerable<BarcodeResult> results) =>
            (results ?? Enumerable.Empty<BarcodeResult>())
                .Where(r => r != null && (r.BarcodeFormat == BarcodeFormats.None || (SupportedFormats & r.BarcodeFormat) != 0))
                .ToList();

        public static async Task<List<BarcodeResult>> ScanFromImage(byte[] image)
        {
            if (image == null || image.Length == 0 || ImageScanner == null) return new List<BarcodeResult>();
            return Supported(await ImageScanner(image));
        }
    }

    public class CameraView : View
    {
        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(CameraView), true, BindingMode.TwoWay);

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public event EventHandler<OnDetectedEventArg> OnDetected;

        /// <summary>
        /// The host reports barcodes seen by the camera. While scanning, supported ones raise OnDetected
        /// and scanning pauses until IsScanning is set again, as the real view does.
        /// </summary>
        public bool Detect(List<BarcodeResult> results, byte[] imageData = null)
        {
            var found = Methods.Supported(results);
            if (!IsScanning || found.Count == 0) return false;
            IsScanning = false;
            OnDetected?.Invoke(this, new OnDetectedEventArg { BarcodeResults = found, ImageData = imageData });
            return true;
        }
    }
}
