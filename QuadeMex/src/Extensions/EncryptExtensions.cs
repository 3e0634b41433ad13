/*
 * Lets a SeltezoViewModelBase pick a key file from device storage, and hands decryption of a
 * SelteZo file to an IEncryptionService while reporting errors to the user. The public Choose
 * methods differ only in the extension list they pass to the private ChooseKey. ChooseKey requests
 * storage read and then write permission, opens the file picker, checks the extension and reads
 * the whole file into memory. DecryptSelteZoFile catches every exception, logs it and shows an
 * error chosen by exception type, so it never throws to its caller.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Prism.Services;
using Xamarin.Essentials;
using XamBasePacket.Helpers;
using QuadeMex.Exceptions;
using QuadeMex.Interfaces;
using QuadeMex.ViewModels;
using QuadeMex.Resources;

namespace QuadeMex.Extensions
{
    public static class EncryptExtensions
    {
        /// <summary>
        /// The lists are matched case-insensitively against the end of the picked file name;
        /// ImageExtensions also decides the bool returned by ChooseKey.
        /// </summary>
        static readonly string[] ImageExtensions = new[] { ".png", ".jpg", ".jpeg" };
        static readonly string[] AirFileExtensions = new[] { ".json", ".ake" };
        static readonly string[] SelteZoFileExtensions = new[] { ".vke", ".bin" };

        /// <summary>
        /// Returns only the bytes; null means no file was picked, the extension was rejected or a
        /// permission was missing.
        /// </summary>
        public static async Task<byte[]> ChooseSelteZo(this SeltezoViewModelBase viewModel, IPageDialogService pageDialogService)
        {
            var fileResult = await viewModel.ChooseKey(pageDialogService, SelteZoFileExtensions);
            return fileResult.Item1;
        }

        public static async Task<byte[]> ChooseAirKeyImage(this SeltezoViewModelBase viewModel, IPageDialogService pageDialogService)
        {
            var fileResult = await viewModel.ChooseKey(pageDialogService, ImageExtensions);
            return fileResult.Item1;
        }

        public static async Task<byte[]> ChooseAirKey(this SeltezoViewModelBase viewModel, IPageDialogService pageDialogService)
        {
            var fileResult = await viewModel.ChooseKey(pageDialogService, AirFileExtensions);
            return fileResult.Item1;
        }

        /// <summary>
        /// Accepts images and air-key files alike; the bool is true when the chosen file has an
        /// image extension, so the caller can tell which kind it received.
        /// </summary>
        public static async Task<(byte[], bool)> ChooseAirKeyImageOrFile(this SeltezoViewModelBase viewModel, IPageDialogService pageDialogService)
        {
            return await viewModel.ChooseKey(pageDialogService, ImageExtensions.Union(AirFileExtensions).ToArray());
        }

        /// <summary>
        /// Returns (bytes, isImage); every failure path returns (null, false).
        /// </summary>
        private static async Task<(byte[], bool)> ChooseKey(this SeltezoViewModelBase viewModel, IPageDialogService pageDialogService, string[] extensions)
        {
            bool status = await PermissionsHelper.PermissionsRequest<Permissions.StorageRead>(new PermissionsHelper.PermissionParameters
            {
                ErrorMessage = AppResource.StoragePermissionErrorMessage,
                PageDialogService = pageDialogService,
            });
            // Write permission is requested only if read permission was granted.
            if (status)
            {
                status = await PermissionsHelper.PermissionsRequest<Permissions.StorageWrite>(new PermissionsHelper.PermissionParameters
                {
                    ErrorMessage = AppResource.StoragePermissionErrorMessage,
                    PageDialogService = pageDialogService,
                });
            }

            if (status)
            {
                viewModel.Log.LogInformation("ChooseKey Starting picking file");
                FileResult fileData = await FilePicker.PickAsync();
                // A null result means the user dismissed the picker, and no error is shown in that
                // case.
                if (fileData == null)
                {
                    return (null, false);
                }

                if (extensions.Any(d => fileData.FileName.EndsWith(d, StringComparison.OrdinalIgnoreCase)))
                {
                    // The whole file is buffered in memory before both streams are disposed.
                    using var fileStream = await fileData.OpenReadAsync();
                    using var memStream = new System.IO.MemoryStream();
                    await fileStream.CopyToAsync(memStream);
                    viewModel.Log.LogInformation("ChooseKey Returning file");
                    return (memStream.ToArray(), ImageExtensions.Any(d => fileData.FileName.EndsWith(d, StringComparison.OrdinalIgnoreCase)));
                }

                viewModel.Log.LogInformation("ChooseKey File extension not valid. Filename: " + fileData.FileName);
                // An unsupported extension is logged and shown to the user, then control falls
                // through to the (null, false) return.
                viewModel.DisplayError(Resources.ErrorResource.FileNotSupported);
            }
            return (null, false);
        }

        /// <summary>
        /// Catch clauses run from most to least specific: EncryptionServiceException shows its own
        /// message, malformed JSON maps to FileNotSupported, a database update failure to
        /// WrongSelteZo and anything else to UnknownError.
        /// </summary>
        public static async Task DecryptSelteZoFile(this SeltezoViewModelBase viewModel, byte[] data, IEncryptionService encryptionService, ILogger log)
        {
            try
            {
                await encryptionService.DecryptSelteZoFile(data);
            }
            catch (EncryptionServiceException ex)
            {
                // Only this branch shows the exception's own text to the user.
                viewModel.DisplayError(ex.Message);
                log.LogError(ex, nameof(DecryptSelteZoFile));
            }
            catch (JsonException ex)
            {
                log.LogError(ex, nameof(DecryptSelteZoFile));
                viewModel.DisplayError(Resources.ErrorResource.FileNotSupported);
            }
            catch (DbUpdateException ex)
            {
                log.LogError(ex, nameof(DecryptSelteZoFile));
                viewModel.DisplayError(Resources.ErrorResource.WrongSelteZo);
            }
            catch (Exception ex)
            {
                log.LogError(ex, nameof(DecryptSelteZoFile));
                viewModel.DisplayError(Resources.ErrorResource.UnknownError);
            }
        }
    }
}
