/*
 * Prepares the app behind the splash page. It initializes the database, runs the base class's
 * StartDetectionNeeded, then asks the application on the main thread to choose its first page.
 * OnNavigatedTo starts this loading on a background task. When a step fails, the error is logged
 * and RestartLoading shows a dialog. For a SQLite error the dialog offers to delete the database
 * file. Load then runs again, so an error that keeps happening brings the dialog back each time.
 */
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;
using Prism.Navigation;
using Prism.Services;
using System;
using System.IO;
using System.Threading.Tasks;
using ControllerSubModule.Logger;
using QuadeMex.Constants;
using QuadeMex.Interfaces;
using QuadeMex.Resources;
using QuadeMex.Data;
using QuadeMex.Extensions;
using QuadeMex.Interfaces.SqLite;
using Xamarin.Essentials;
using XamBasePacket.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using Acr.UserDialogs;

namespace QuadeMex.ViewModels
{
    public class SplashPageViewModel : ViewModels.AirKeys.BaseAirKeyViewModel
    {
        private readonly IApplication _app;
        private readonly DataDbContext _context;
        private readonly ISeltezoSqlProvider _seltezoSqlProvider;

        public SplashPageViewModel(
            INavigationService navigationService,
            IApplication app,
            DataDbContext context,
            ILoggerFactory loggerProvider,
            IPageDialogService pageDialogService,
            IMacsBeaconService beaconService,
            IUserDialogs userDialogs,
            IAirKeysManager airKeysManager,
            ILocalDeviceService localDeviceService,
            ISeltezoSqlProvider seltezoSqlProvider) : 
            base(
                navigationService,
                loggerProvider.CreateLogger(nameof(SplashPageViewModel)),
                pageDialogService,
                userDialogs,
                airKeysManager,
                beaconService,
                localDeviceService)
        {
            _app = app;
            _context = context;
            _seltezoSqlProvider = seltezoSqlProvider;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The task is not awaited, so OnNavigatedTo returns at once while Load runs on a
            // thread-pool thread.
            Task.Run(async () => await Load().ConfigureAwait(false));
        }

        private async Task Load()
        {
            try
            {
                IsBusy = true;
                // Each step is awaited before the next one, so initial navigation is resolved only
                // after both database setup and detection have finished.
                await _context.InitDb();

                await StartDetectionNeeded();

                // ResolveInitialNavigation runs on the main thread, and Load waits for it to
                // finish.
                await MainThread.InvokeOnMainThreadAsync(() => _app.ResolveInitialNavigation());
            }
            catch (Exception ex)
            {
                Log.LogError(ex,nameof(OnNavigatedTo));
                // RestartLoading is async void and is not awaited, so the finally block clears
                // IsBusy before the user answers the dialog.
                RestartLoading(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The whole dialog flow runs on the main thread. Load then runs again whatever the user
        /// chose.
        /// </summary>
        private async void RestartLoading(Exception ex)
        {
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                if (ex is SqliteException)
                {
                    var needDelete = await PageDialogService.DisplayAlertAsync(
                        AppResource.Warning,
                        $"{ErrorResource.DatabaseError}\n{AppResource.DeleteDatabaseFile}?",
                        AppResource.Ok,
                        AppResource.Cancel);

                    // The file is deleted only when the user confirms and the file exists. On
                    // Cancel the file stays and loading is still retried.
                    if (needDelete && File.Exists(Constants.Constants.DatabasePath))
                    {
                        try
                        {
                            // The provider's connection is closed first, before the file is
                            // deleted.
                            await _seltezoSqlProvider.CloseConnection();
                            File.Delete(Constants.Constants.DatabasePath);
                        }
                        catch (Exception e)
                        {
                            // If closing or deleting fails, the delete is tried once more. Both
                            // failures are logged, nothing is shown to the user, and the retry
                            // still follows.
                            try
                            {
                                File.Delete(Constants.Constants.DatabasePath);
                            }
                            catch (Exception deleteError)
                            {
                                Log.Error(deleteError, "Clearing bad database failed");
                            }
                            Log.Error(e, "Clearing bad database failed");
                        }
                    }
                }
                else
                {
                    // Errors other than SQLite errors get only a generic message with a single OK
                    // button.
                    await PageDialogService.DisplayAlertAsync(
                        AppResource.Warning, 
                        ErrorResource.UnknownError,
                        AppResource.Ok);
                }
            });
            
            // Loading runs again once the dialog is closed, and it can return here if it fails
            // again.
            await Load();
        }
    }
}
