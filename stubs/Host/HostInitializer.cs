// TEMPORARY stand-in written for this build: the platform services 004's MainActivity.AndroidInitializer registers,
// as small desktop classes, until the Host can create 004's MainActivity on the Android stand-in. Replace then.
using System;
using System.IO;
using System.Threading.Tasks;
using Prism;
using Prism.Ioc;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.Beacons;
using Xamarin.Essentials;

namespace Host
{
    public class HostInitializer : IPlatformInitializer
    {
        public readonly HostParameters PlatformParameters = new HostParameters();

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<ISoundEffectService, HostSoundEffectService>();
            containerRegistry.RegisterInstance<ILocalDeviceService>(new HostLocalDeviceService());
            containerRegistry.RegisterInstance<IPlatformParameters>(PlatformParameters);
            if (!containerRegistry.IsRegistered<IMacsBeaconService>())
                containerRegistry.RegisterSingleton<IMacsBeaconService, HostBeaconService>();
        }
    }

    public class HostParameters : IPlatformParameters
    {
        public string FilePath { get; set; }
        public event EventHandler<EventArgs> FileReceived;
        public void RaiseFileReceived() => FileReceived?.Invoke(this, EventArgs.Empty);
    }

    public class HostSoundEffectService : ISoundEffectService
    {
        public void PlaySound() => Console.WriteLine("[sound] click");
    }

    public class HostLocalDeviceService : ILocalDeviceService
    {
        public string GetSerial() => "HOST0001";
        public (long Code, string Name) GetVersionCodeAndName() => (1, "1.0");
        public void SetTheme(AppTheme theme) => Console.WriteLine($"[theme] {theme}");
        public string GetPublicFolder() { var d = Path.Combine(FileSystem.AppDataDirectory, "public"); Directory.CreateDirectory(d); return d; }
        public Stream GetStreamForContent(string url) => File.OpenRead(url.StartsWith("file://") ? new Uri(url).LocalPath : url);
    }

    public class HostBeaconService : IMacsBeaconService
    {
        public event EventHandler<MacsBeaconEventArgs> BeaconsDetected;
        public bool IsRanging { get; private set; }
        public Task StartMonitoring() { IsRanging = true; return Task.CompletedTask; }
        public Task StopMonitoring() { IsRanging = false; return Task.CompletedTask; }
        public ValueTask StartScreenStateDetection() => default;
        public ValueTask StopScreenDetection() => default;
        public void BeaconHandled() { }
    }
}
