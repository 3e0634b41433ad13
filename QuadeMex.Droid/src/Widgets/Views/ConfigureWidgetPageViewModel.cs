/*
 * Loads keys with their control points from the local database into one flat row list, and signs
 * in to the cloud when a control-point row is chosen, passing the returned address, port and key
 * value to the widget configuration activity. Loading starts from the constructor on a background
 * task. Failures are shown through IsError and ErrorText and reported to AppCenter when it is
 * configured. IsBusy blocks a second selection while a sign-in runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Seltezo;
using ControllerSubModule.Resources;
using ControllerSubModule.WebApi;
using FourTwenty.Core.Data.Services;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Prism.Commands;
using Prism.Navigation;
using QuadeMex.Data;
using QuadeMex.Droid.Widgets.ViewModels;
using QuadeMex.Entities;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models;
using QuadeMex.Services;
using Xamarin.Essentials;
using XamBasePacket.Bases;
using XamBasePacket.Services.Api;

namespace QuadeMex.Droid.Widgets.Views
{
    public class ConfigureWidgetPageViewModel : ViewModelBase
    {
        #region Private finals

        private readonly ISeltezoDbContextFactory _dbContextFactory;
        private readonly IMapper _mapper;

        #endregion
        #region Private variables

        private ObservableCollection<WidgetRowViewModel> _widgetData;
        private bool _isError;
        private DelegateCommand _errorCommand;
        private DelegateCommand<WidgetRowViewModel> _selectPointCommand;

        #endregion

        #region Constructors

        public ConfigureWidgetPageViewModel()
        {
            // The database factory and the mapper are built directly rather than injected.
            _dbContextFactory = new SelteZoDbContextFactory(new EfCoreSqLiteProvider());

            var config = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile(new QuadeMexProfile());
            });


            _mapper = config.CreateMapper();
            // Loading is started without being awaited; the catch keeps failures inside the task,
            // and the error display goes to the main thread because it sets bound properties.
            _ = Task.Run(async () =>
            {
                try
                {
                    await InitializeAsync(null);
                }
                catch (Exception e)
                {
                    if (AppCenter.Configured)
                        Crashes.TrackError(e, new Dictionary<string, string>() { { nameof(ConfigureWidgetPageViewModel), "Widget data loading error" } });
                    MainThread.BeginInvokeOnMainThread(() => DisplayError(e, e.Message ?? ErrorResource.UnknownError));
                }
            });
        }

        #endregion


        #region Properties

        public ObservableCollection<WidgetRowViewModel> WidgetData
        {
            get => _widgetData;
            set => SetProperty(ref _widgetData, value);
        }

        public bool IsError
        {
            get => _isError;
            set => SetProperty(ref _isError, value);
        }
        public DelegateCommand ErrorCommand =>
            _errorCommand ?? (_errorCommand = new DelegateCommand(OnError, () => !IsBusy));
        /// <summary>
        /// Dismisses the error state by clearing its flag and text.
        /// </summary>
        private void OnError()
        {
           IsError = false;
           ErrorText = string.Empty;
        }

        /// <summary>
        /// ObservesProperty re-evaluates CanExecute whenever IsBusy changes, so rows cannot be
        /// selected during a sign-in.
        /// </summary>
        public DelegateCommand<WidgetRowViewModel> SelectPointCommand =>
            _selectPointCommand ?? (_selectPointCommand = new DelegateCommand<WidgetRowViewModel>(OnSelectPoint, (arg) => !IsBusy)
                .ObservesProperty(() => IsBusy));

        private async void OnSelectPoint(WidgetRowViewModel arg)
        {
            // Null rows, key rows and rows whose DataItem is not a ControlPointVm are ignored.
            if (arg is not {IsKey: false } || arg.DataItem is not ControlPointVm point)
            {
                return;
            }
            try
            {
                IsBusy = true;
                // The HTTP provider and API manager are disposed when the method exits.
                using var clientProvider = new HttpClientProvider();
                using var manager = new WebApiManager(new SelteZoApiService(clientProvider), new Logger<ControllerButtonWidgetProvider>(new NullLoggerFactory()));

                var response = await manager.SelteZoSignIn(point.KeyMetadata.RawSelteZo, point.KeyMetadata.SelteZoPassword,
                    point.KeyMetadata.CloudUrl);
                // Fails when the request fails, the auth helper rejects the content, or the
                // settings or key are missing, or the key status is false. A returned key goes to
                // the auth helper; otherwise the error message is shown, falling back to
                // CloudUnavailable.
                if (!response.IsSuccess || !AuthHelper.HandleAuthResponse(response.Content, this) ||
                    response.Content.Data?.Settings == null ||
                    response.Content.Data?.Key == null || !response.Content.Data.Key.Status)
                {
                    if (response.Content?.Data?.Key != null)
                    {
                        AuthHelper.HandleAuthResponse(response.Content.Data.Key, this);
                    }
                    else
                    {
                        ShowError(response.ErrorMessage ?? ErrorResource.CloudUnavailable);
                    }
                    return;
                }
                // The widget is configured through the activity's static Instance using the point
                // id, the row name and the cloud settings from the sign-in.
                SeltezoWidgetConfigureActivity.Instance.ConfigureWidget(point.Id, arg.Name, response.Content.Data.Settings.CloudIp, response.Content.Data.Settings.Port,
                    response.Content.Data.Key.Value);
            }
            catch (Exception e)
            {
                ShowError(e.Message ?? ErrorResource.UnknownError);

                if(AppCenter.Configured)
                    Crashes.TrackError(e, new Dictionary<string, string>(){{nameof(ConfigureWidgetPageViewModel), "Widget configuration error"}});

                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the command becomes
                // available again.
                IsBusy = false;
            }

        }

        /// <summary>
        /// Shows the message in the page's own error state before the base handling runs; with
        /// displayError false only the base runs.
        /// </summary>
        public override void DisplayError(Exception ex, string errorMessage = null, bool displayError = true)
        {
            if (displayError)
            {
                ShowError(errorMessage);
            }
            base.DisplayError(ex, errorMessage, displayError);
        }

        private void ShowError(string error)
        {
            IsError = true;
            ErrorText = error;
        }

        #endregion

        /// <summary>
        /// Example: key A with points 1 and 2 and key B with none give rows A, A1, A2, B. Include
        /// loads the points with the keys, and WidgetData is replaced on the main thread as one new
        /// collection.
        /// </summary>
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await using var context = _dbContextFactory.CreateSelteZoDbContext();
            var keys = await context.KeysMetadata.Include(d => d.ControlPoints).ToListAsync();
            var keyVms = _mapper.Map<List<KeyVm>>(keys);
            var dataToDisplay = new List<WidgetRowViewModel>();
            foreach (var key in keyVms)
            {
                dataToDisplay.Add(new WidgetRowViewModel()
                {
                    DataItem = key,
                    IsKey = true,
                    Name = key.KeyName,
                    Subtitle = key.SubTitle
                });
                dataToDisplay.AddRange(key.ControlPoints.Select(controlPoint => new WidgetRowViewModel()
                {
                    DataItem = controlPoint,
                    IsKey = false,
                    Name = controlPoint.Name
                }));
            }
            MainThread.BeginInvokeOnMainThread(() =>
            {
                WidgetData = new ObservableCollection<WidgetRowViewModel>(dataToDisplay);
            });
        }
    }
}
