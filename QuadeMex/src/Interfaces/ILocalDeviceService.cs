/*
 * Platform services: the device serial, app version code and name, theme switching, the public
 * folder path and a stream for a URL string.
 */
using System.IO;
using Xamarin.Essentials;

namespace QuadeMex.Interfaces
{
    public interface ILocalDeviceService
    {
        string GetSerial();
        (long Code, string Name) GetVersionCodeAndName();
        void SetTheme(AppTheme theme);
        string GetPublicFolder();
        Stream GetStreamForContent(string url);
    }
}
