/*
 * File utilities behind log export: reading embedded resources, copying files, zipping a list of
 * files, and writing a device and app summary to the cache directory. LoggerExtensions copies the
 * live log with CopyFile or CopyFileAsync and zips logs through the public QuickZip overloads.
 * Those overloads log any exception and return false instead of throwing.
 * GenerateFileWithDeviceInfo returns a DeviceFileInfo whose disposal deletes the file, so the file
 * can be zipped with the logs and then removed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;
using ILogger = Serilog.ILogger;

namespace ControllerSubModule.Helpers
{
    public class FileHelper
    {
        /// <summary>
        /// Reads an embedded resource as text from the assembly that defines T; resourceName must
        /// be the full manifest name. A missing resource or any read error is printed to the
        /// console and yields null.
        /// </summary>
        public static string GetFileContent<T>(string resourceName)
        {
            try
            {
                string result;
                Stream stream = typeof(T).GetTypeInfo().Assembly
                                         .GetManifestResourceStream(resourceName);
                if (stream == null)
                {
                    throw new ArgumentNullException(nameof(stream));
                }

                using (var streamReader = new StreamReader(stream))
                {
                    result = streamReader.ReadToEnd();
                }

                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);

                return null;
            }
        }

        /// <summary>
        /// Opens the source with FileShare.ReadWrite so that a file another stream is still
        /// writing, such as the active log, can be copied. File.Create replaces any existing
        /// destination.
        /// </summary>
        public static async Task CopyFileAsync(string sourceFilePath,
                                               string destinationFilePath)
        {
            await using (FileStream? sourceStream = File.Open(sourceFilePath, FileMode.Open,
                                                             FileAccess.Read, FileShare.ReadWrite))
            await using (FileStream? destinationStream = File.Create(destinationFilePath))
            {
                await sourceStream.CopyToAsync(destinationStream);
            }
        }

        /// <summary>
        /// Loads the whole source into memory, then writes it out, replacing any existing
        /// destination.
        /// </summary>
        public static void CopyFile(string sourceFilePath,
                                    string destinationFilePath)
        {
            byte[]? bytes;
            using (FileStream? sourceStream = File.Open(sourceFilePath, FileMode.Open,
                                                        FileAccess.Read, FileShare.ReadWrite))
            using (var memoryStream = new MemoryStream())
            {
                sourceStream.CopyTo(memoryStream);
                bytes = memoryStream.ToArray();
            }

            File.WriteAllBytes(destinationFilePath, bytes);
        }

        /// <summary>
        /// Wrapper that logs through Serilog. Any exception from zipping, including one from a null
        /// file list, is logged under the name QuickZip and reported as false.
        /// </summary>
        public static async ValueTask<bool> QuickZip(string[] filesToZip,
                                                     string destinationZipFullPath,
                                                     ILogger logger)
        {
            try
            {
                return await QuickZip(filesToZip, destinationZipFullPath);
            }
            catch (Exception e)
            {
                logger.Error(e, nameof(QuickZip));

                return false;
            }
        }

        /// <summary>
        /// Same wrapper, logging through a Microsoft.Extensions.Logging logger.
        /// </summary>
        public static async ValueTask<bool> QuickZip(string[] filesToZip,
                                                     string destinationZipFullPath,
                                                     Microsoft.Extensions.Logging.ILogger logger)
        {
            try
            {
                return await QuickZip(filesToZip, destinationZipFullPath);
            }
            catch (Exception e)
            {
                logger.LogError(e, nameof(QuickZip));

                return false;
            }
        }

        /// <summary>
        /// Deletes any existing archive first, because opening in Create mode fails on an existing
        /// file. Each file is stored under its bare file name, and the result is whether the
        /// archive exists once it has been closed.
        /// </summary>
        private static async ValueTask<bool> QuickZip(string[] filesToZip, string destinationZipFullPath)
        {
            if (File.Exists(destinationZipFullPath))
            {
                File.Delete(destinationZipFullPath);
            }

            using (var zip = ZipFile.Open(destinationZipFullPath, ZipArchiveMode.Create))
            {
                foreach (string file in filesToZip)
                {
                    // On UWP, each file is first copied beside itself with a "uwp-" prefix, and
                    // the copy is added under that name (log.txt becomes the entry uwp-log.txt).
                    // The copy is then deleted once its entry is written.
                    if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.UWP)
                    {
                        string newName = "uwp-" + Path.GetFileName(file);
                        string dest = file.Replace(Path.GetFileName(file), newName);
                        await CopyFileAsync(file, dest);
                        zip.CreateEntryFromFile(dest, newName,
                                                CompressionLevel.Optimal);
                        File.Delete(dest);
                    }
                    else
                    {
                        zip.CreateEntryFromFile(file, Path.GetFileName(file),
                                                CompressionLevel.Optimal);
                    }
                }
            }

            return File.Exists(destinationZipFullPath);
        }

        /// <summary>
        /// Writes a plain-text summary in three sections (Device, Application and Screen) to
        /// AdditionalInfo.txt in the cache directory, replacing any earlier file. The screen line
        /// gives height before width, and the path is returned wrapped so it can be deleted on
        /// dispose.
        /// </summary>
        public static async ValueTask<DeviceFileInfo> GenerateFileWithDeviceInfo(
            CancellationToken cancellationToken = default)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Device");
            sb.AppendLine("Platform: " + Xamarin.Forms.Device.RuntimePlatform);
            sb.AppendLine("OS: " + DeviceInfo.VersionString);
            sb.AppendLine("Device name: " + DeviceInfo.Name);
            sb.AppendLine("Manufacturer: " + DeviceInfo.Manufacturer);
            sb.AppendLine("Device: " + DeviceInfo.Model);
            sb.AppendLine("");
            sb.AppendLine("Application");
            sb.AppendLine("App name: " + AppInfo.Name);
            sb.AppendLine("Package: " + AppInfo.PackageName);
            sb.AppendLine("Version: " + AppInfo.VersionString);
            sb.AppendLine("Build: " + AppInfo.BuildString);
            sb.AppendLine("");
            sb.AppendLine("Screen");
            sb.AppendLine($"Height and Width: {DeviceDisplay.MainDisplayInfo.Height}x{DeviceDisplay.MainDisplayInfo.Width}");
            sb.AppendLine($"Density: {DeviceDisplay.MainDisplayInfo.Density}");
            sb.AppendLine($"Refresh rate: {DeviceDisplay.MainDisplayInfo.RefreshRate}");

            string finalPath = Path.Combine(FileSystem.CacheDirectory, "AdditionalInfo.txt");
            if (File.Exists(finalPath))
            {
                File.Delete(finalPath);
            }

            await File.WriteAllTextAsync(finalPath, sb.ToString(), cancellationToken);

            return new DeviceFileInfo(finalPath);
        }

        /// <summary>
        /// Owns the path of a generated file. The first Dispose deletes the file if it still
        /// exists; later calls do nothing because _disposedValue is set.
        /// </summary>
        public sealed class DeviceFileInfo : IDisposable
        {
            private bool _disposedValue = false;

            public DeviceFileInfo(string path)
            {
                Path = path;
            }

            public string Path { get; }

            void Dispose(bool disposing)
            {
                if (_disposedValue)
                {
                    return;
                }

                if (disposing)
                {
                    if (System.IO.File.Exists(Path))
                    {
                        System.IO.File.Delete(Path);
                    }
                }

                _disposedValue = true;
            }

            public void Dispose()
            {
                // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
