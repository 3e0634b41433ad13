/*
 * View model for a settings screen. It persists audio, vibration and theme toggles, lists stored
 * keys, and lets the user import, rename or delete them. PopulateList loads rows from a new
 * database context for each call and maps them to KeyVm or AirKeyVm items in KeysItems, depending
 * on ViKeysList. Rename saves from a popup callback. Delete only opens a confirmation popup, and
 * OnNavigatedTo removes the key when navigation returns with a confirmed value. Each data change
 * publishes KeysUpdatedEvent or AirKeysUpdatedEvent. Most commands are disabled while IsBusy is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using FourTwenty.Core.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using XamBasePacket.Bases;
using XamBasePacket.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Acr.UserDialogs;
using ControllerSubModule.Logger;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Constants;
using QuadeMex.Entities;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models;
using QuadeMex.Models.AirKeys;
using QuadeMex.PrismEvents;
using QuadeMex.Resources;
using QuadeMex.Views.Popups;

namespace QuadeMex.ViewModels.Settings
{
	public class SettingsPageViewModel : SeltezoViewModelBase
	{
		/// <summary>
		/// Injected services kept for the lifetime of the view model. Database work always opens a
		/// short-lived context from _contextFactory instead of holding one.
		/// </summary>
		private readonly IAppSettingsService _appSettingsService;
		private readonly IEncryptionService _encryptionService;
		private readonly IPlatformParameters _platformParameters;
		private readonly ISeltezoDbContextFactory _contextFactory;
		private readonly IMapper _mapper;
		private readonly ILocalDeviceService _localDeviceService;
		private readonly IEventAggregator _eventAggregator;

		/// <summary>
		/// These three backing fields are written directly in InitializeAsync, so loading saved
		/// values does not run the SetProperty callbacks that write settings back or rebuild
		/// navigation.
		/// </summary>
		private bool _isAudioEnabled;
		private bool _isVibrationEnabled;
		private bool _isDarkModeEnabled;
		/// <summary>
		/// True shows KeyVm items read from KeysMetadata, and false shows AirKeyVm items read from
		/// AirKeysMetadata. It starts true, so the first PopulateList loads KeysMetadata.
		/// </summary>
		private bool _viKeysList = true;
		private ObservableCollection<IKey> _keysItems;
		private ICommand _viKeysDisplayCommand;
		private ICommand _airKeysDisplayCommand;
		private ICommand _deleteCommand;
		private ICommand _renameCommand;
		private ICommand _chooseFileCommand;
		private ICommand _chooseAirKeyCommand;
		private ICommand _aboutCommand;
		private ICommand _openLinkCommand;
		private ICommand _bleSettingsCommand;

		public SettingsPageViewModel
		(
			INavigationService navigationService,
			IAppSettingsService appSettingsService,
			IPageDialogService pageDialogService,
			IEncryptionService encryptionService,
			IPlatformParameters platformParameters,
			IMapper mapper,
			ILocalDeviceService localDeviceService,
			ISeltezoDbContextFactory contextFactory,
			ILoggerFactory loggerProvider,
			IEventAggregator eventAggregator,
			IUserDialogs userDialogs
		) : base(navigationService, loggerProvider.CreateLogger("SettingsPageViewModel"), pageDialogService, userDialogs)
		{
			_appSettingsService = appSettingsService;
			_encryptionService = encryptionService;
			_platformParameters = platformParameters;
			_mapper = mapper;
			_localDeviceService = localDeviceService;
			_contextFactory = contextFactory;
			_eventAggregator = eventAggregator;
		}


		public bool IsAudioEnabled
		{
			get => _isAudioEnabled;
			// The callback copies the new value into the settings service, so a user toggle is
			// persisted.
			set => SetProperty(ref _isAudioEnabled, value, () =>
			{
				_appSettingsService.IsAudioConfirmation = IsAudioEnabled;
			});
		}

		public bool IsVibrationEnabled
		{
			get => _isVibrationEnabled;
			set => SetProperty(ref _isVibrationEnabled, value, () =>
			{
				_appSettingsService.IsVibroConfirmation = IsVibrationEnabled;
			});
		}

		public bool IsDarkModeEnabled
		{
			get => _isDarkModeEnabled;
			set => SetProperty(ref _isDarkModeEnabled, value, OnDarkModeChanged);
		}

		/// <summary>
		/// Applies the chosen theme and then navigates with an absolute URI, which rebuilds the
		/// stack so pages pick up the new resources. The IsBusy guard stops a second change from
		/// starting while that navigation is still running.
		/// </summary>
		private async void OnDarkModeChanged()
		{
			if (IsBusy)
				return;


			try
			{
				IsBusy = true;

				_localDeviceService.SetTheme(IsDarkModeEnabled ? AppTheme.Dark : AppTheme.Light);
				App.ApplyTheme();
				// The rebuilt SettingsPage runs InitializeAsync again and reads the theme into the
				// backing field directly, so this handler is not triggered again.
				await NavigationService.NavigateAsync("/NavigationPage/ViKeysPage/SettingsPage");

			}
			finally
			{
				IsBusy = false;
			}
		}

		public virtual ObservableCollection<IKey> KeysItems
		{
			get => _keysItems;
			set => SetProperty(ref _keysItems, value);
		}

		public bool ViKeysList
		{
			get => _viKeysList;
			set => SetProperty(ref _viKeysList, value);
		}

		/// <summary>
		/// The command is created lazily on first access. ObservesProperty re-evaluates CanExecute
		/// whenever IsBusy changes, so the button is disabled during work.
		/// </summary>
		public ICommand ViKeysDisplayCommand => _viKeysDisplayCommand ??= new DelegateCommand(() =>
			WrapTaskWithLoggingDefault(() => OnToggleKeysToDisplay(true)), () => !IsBusy).ObservesProperty(() => IsBusy);

		public ICommand AirKeysDisplayCommand => _airKeysDisplayCommand ??= new DelegateCommand(() =>
					WrapTaskWithLoggingDefault(() => OnToggleKeysToDisplay(false)), () => !IsBusy).ObservesProperty(() => IsBusy);

		/// <summary>
		/// Reloads only when the mode really changes. For example, with ViKeysList true, choosing
		/// Vi again gives update false and no query. Choosing Air gives update true and reloads
		/// from AirKeysMetadata.
		/// </summary>
		private async Task OnToggleKeysToDisplay(bool viKeys)
		{
			bool update = ViKeysList != viKeys;
			ViKeysList = viKeys;

			if (update)
				await PopulateList();
		}


		public ICommand DeleteCommand => _deleteCommand ??= new DelegateCommand<IKey>(OnDelete, arg => !IsBusy)
			.ObservesProperty(() => IsBusy);

		/// <summary>
		/// Builds the confirmation popup and passes the model as Value. Nothing is deleted here.
		/// The removal happens in OnNavigatedTo when the returning parameters carry a true
		/// InfoActionKey and an IKey PopupValue.
		/// </summary>
		protected virtual void OnDelete(IKey model)
		{
			var navigationParams = new NavigationParameters
			{
				{
					"InfoActionOptions", new InfoActionOptions
					{
						Value = model,
						FormattedText = new FormattedString
						{
							Spans =
							{
								new Span
								{
									Text = $"{AppResource.DeleteKey}\n",
									FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Span)),
									FontFamily = (string)Application.Current.Resources["BoldFont"]
								},

								new Span
								{
									Text = string.Format(AppResource.SureDeleteKey,
										model is KeyVm ? "SelteZo" : "AirKey"),
									FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
								}
							}
						},
						FrameText = new FormattedString
						{
							Spans =
							{
								new Span
								{
									Text = $"{AppResource.Key}: ",
									FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
								},
								new Span
								{
									Text = model.KeyName ?? "-",
									FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span)),
									FontFamily = (string)Application.Current.Resources["BoldFont"]
								}
							}
						}
					}
				}
			};
			NavigationService.NavigateAsync($"InfoActionPopup", navigationParams);
		}

		public ICommand RenameCommand => _renameCommand ??= new DelegateCommand<IKey>(OnRename,
			arg => !IsBusy);

		/// <summary>
		/// Opens an edit popup prefilled with the current name. TaskCallback receives the entered
		/// text s and returns a Response that reports success or failure.
		/// </summary>
		protected virtual void OnRename(IKey model)
		{
			NavigationService.NavigateAsync($"SimpleAddEditPopup", new NavigationParameters
			{
				{
					"SimpleAddEditOptions", new SimpleAddEditOptions
					{
						EntryText = model.KeyName,
						FormattedTitle = new FormattedString
						{
							Spans =
							{
								new Span
								{
									Text = AppResource.RenameKey,
									FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)),
									FontFamily = (string)Application.Current.Resources["BoldFont"]
								}
							}
						},
						EntryPlaceholder = AppResource.Name,
						RequiredValidationMessage = AppResource.NameRequired,
						TaskCallback = async s =>
						{
							try
							{
								IsBusy = true;
								// A fresh context is used for each save and disposed when the
								// using block ends.
								await using (ISeltezoDbContext context = _contextFactory.CreateSelteZoDbContext())
								{
									// The switch matches the runtime type. The view model is
									// renamed in place so the visible item updates, and then the
									// row found by Id is changed and committed. An IKey of another
									// type matches no case and still returns success.
									switch (model)
									{
										case KeyVm selteZo:
											selteZo.KeyName = s;
											// If no row has this Id, FindAsync yields null, and
											// the next line throws into the catch, which returns a
											// failed Response.
											var existedSelteZo = await context.KeysMetadata.FindAsync(selteZo.Id);
											existedSelteZo.KeyName = selteZo.KeyName;
											await context.CommitAsync();
											_eventAggregator.GetEvent<KeysUpdatedEvent>().Publish();
											break;

										case AirKeyVm airKey:
											airKey.KeyName = s;
											var existedAirKey = await context.AirKeysMetadata.FindAsync(airKey.Id);
											// Air key rows keep their name in Name rather than
											// KeyName.
											existedAirKey.Name = airKey.KeyName;
											await context.CommitAsync();
											_eventAggregator.GetEvent<AirKeysUpdatedEvent>().Publish();
											break;
									}
								}

								return new Response(true);
							}
							catch (Exception e)
							{
								Log.Error(e, nameof(OnRename));
								return new Response(false)
								{
									ErrorMessage = ErrorResource.ControlPointsUpdatedError
								};
							}
							finally
							{
								// The finally block clears IsBusy on both success and failure, so
								// commands become available again.
								IsBusy = false;
							}
						},
						Value = model
					}
				}
			});
		}

		public ICommand ChooseFileCommand => _chooseFileCommand ??= new DelegateCommand(() =>
			WrapTaskWithLoggingDefault(OnChooseFile), () => !IsBusy).ObservesProperty(() => IsBusy);

		/// <summary>
		/// ChooseSelteZo yields null when nothing is picked, and the method then returns early.
		/// Decryption and reload run on a worker task, and the update event is published only after
		/// both finish.
		/// </summary>
		private async Task OnChooseFile()
		{
			try
			{
				IsBusy = true;

				var data = await this.ChooseSelteZo(PageDialogService);
				if (data == null)
					return;

				await Task.Run(async () =>
				{
					await this.DecryptSelteZoFile(data, _encryptionService, Log);
					await PopulateList();
				});
				_eventAggregator.GetEvent<KeysUpdatedEvent>().Publish();
			}
			catch (Exception e)
			{
				// Any failure is logged and shown with a generic message, and IsBusy is still
				// reset in finally.
				Log.LogError(e, nameof(OnChooseFile));
				DisplayError(ErrorResource.UnknownError);
			}
			finally
			{
				IsBusy = false;
			}
		}

		public ICommand ChooseAirKeyCommand => _chooseAirKeyCommand ??= new DelegateCommand(() =>
			WrapTaskWithLoggingDefault(OnChooseAirKey), () => !IsBusy).ObservesProperty(() => IsBusy);

		private async Task OnChooseAirKey()
		{
			await NavigationService.NavigateAsync(AppPage.AddAirKeyPage);
		}

		public ICommand AboutCommand => _aboutCommand ??= new DelegateCommand(OnAbout,
			() => !IsBusy).ObservesProperty(() => IsBusy);

		/// <summary>
		/// Composes a title, body and footer as FormattedStrings and passes them to AboutPopup
		/// under the property names of AboutPopupViewModel. Link spans get tap recognizers that
		/// open the browser or start an email.
		/// </summary>
		private void OnAbout()
		{
			(long versionCode, string versionName) = _localDeviceService.GetVersionCodeAndName();
			var textFormatted = new FormattedString
			{
				Spans =
				{
					new Span
					{
						Text = $"SelteZo wallet v{versionName} ({versionCode})\n",
						FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Span)),
						FontFamily = (string)Application.Current.Resources["BoldFont"]
					},
					new Span
					{
						Text = $"{AppResource.AboutDescription.ToUpperInvariant()}",
						FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span)),
					}
				}
			};

			// The environment line, and the share-logs link further down, are added only when
			// IsLogsAvailable holds for the current environment.
			if (Constants.Constants.AppEnvironment.IsLogsAvailable())
			{
				textFormatted.Spans.Add(new Span
				{
					Text = $"\n({Constants.Constants.AppEnvironment})",
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
				});
			}

			var urlSiteSpan = new Span
			{
				Text = "http://www.fenrevel.example\n\n",
				TextColor = Color.CornflowerBlue,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
			};
			TapGestureRecognizer urlSitePanTap = new();
			urlSitePanTap.Tapped += (sender, args) =>
			{
				Browser.OpenAsync(new Uri("http://www.fenrevel.example"), BrowserLaunchMode.SystemPreferred);
			};

			urlSiteSpan.GestureRecognizers.Add(urlSitePanTap);


			var lmacSiteSpan = new Span
			{
				Text = "http://telvanor.example\n\n",
				TextColor = Color.CornflowerBlue,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
			};

			TapGestureRecognizer lmacSiteTap = new();
			lmacSiteTap.Tapped += (sender, args) =>
			{
				Browser.OpenAsync(new Uri("http://telvanor.example"), BrowserLaunchMode.SystemPreferred);
			};

			lmacSiteSpan.GestureRecognizers.Add(lmacSiteTap);

			var emailSiteSpan = new Span
			{
				Text = "sales@fenrevel.example",
				TextColor = Color.CornflowerBlue,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
			};

			TapGestureRecognizer emailPanTap = new();
			// An unsupported email feature produces a visible error, while any other failure is
			// only logged.
			emailPanTap.Tapped += async (sender, args) =>
			{
				try
				{
					var message = new EmailMessage
					{
						To = new List<string> { "sales@fenrevel.example" }
					};
					await Email.ComposeAsync(message);
				}
				catch (FeatureNotSupportedException exp)
				{
					DisplayError(ErrorResource.FeaturenotSupported);
					Log.LogError(exp, nameof(AboutCommand));
				}
				catch (Exception exp)
				{
					Log.LogError(exp, nameof(AboutCommand));
				}
			};

			emailSiteSpan.GestureRecognizers.Add(emailPanTap);

			var textFormattedBody = new FormattedString
			{
				Spans =
				{
					new Span
					{
						Text = $"{AppResource.CompanySite}\n",
						FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
					},
					urlSiteSpan,
					new Span
					{
						Text = $"{AppResource.P2PService}\n",
						FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
					},
					lmacSiteSpan,
					new Span
					{
						Text = $"{AppResource.Support}\n",
						FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))
					},
					emailSiteSpan
				}
			};

			var textFormattedFooter = new FormattedString
			{
				Spans =
				{
					new Span
					{
						Text = $"{AppResource.Copyrights}",
						FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Span)),
					}
				}
			};

			if (Constants.Constants.AppEnvironment.IsLogsAvailable())
			{
				var span = new Span
				{
					Text = $"\nShare logs",
					FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Span)),
					TextDecorations = TextDecorations.Underline
				};

				TapGestureRecognizer shareLogsTap = new();
				shareLogsTap.Tapped += async (sender, args) =>
				{
					try
					{
						IsBusy = true;
						// Sharing needs internet access. Without it, the handler shows a warning
						// and returns, and finally still clears IsBusy.
						if (Connectivity.NetworkAccess != NetworkAccess.Internet)
						{
							Log.LogInformation("Send logs failed, no internet");
							await PageDialogService.DisplayAlertAsync(ControllerSubModule.Resources.ErrorResource.Warning,
								ControllerSubModule.Resources.ErrorResource.NoInternet,
								AppResource.Ok);
							return;
						}

						// The availability check is repeated when the link is tapped, not only
						// when the link is built.
						if (Constants.Constants.AppEnvironment.IsLogsAvailable())
						{ 
							await ShareLogs();
						}
					}
					catch (Exception exception)
					{
						Log.LogError(exception, "Share logs");
					}
					finally
					{
						IsBusy = false;
					}
				};

				span.GestureRecognizers.Add(shareLogsTap);
				textFormattedFooter.Spans.Add(span);
			}

			// The three parameter keys must match the popup view model property names, which
			// nameof keeps in step.
			NavigationService.NavigateAsync($"AboutPopup", new NavigationParameters
			{
				{ nameof(Popups.AboutPopupViewModel.FormattedTitle), textFormatted },
				{ nameof(Popups.AboutPopupViewModel.FormattedBody), textFormattedBody },
				{ nameof(Popups.AboutPopupViewModel.FormattedFooter), textFormattedFooter }
			});
		}

		public ICommand OpenLinkCommand => _openLinkCommand ??= new DelegateCommand(OnOpenLink,
			() => !IsBusy).ObservesProperty(() => IsBusy);

		/// <summary>
		/// This handler is async void, so every exception is caught here. Otherwise a failure would
		/// escape to the synchronization context instead of being logged.
		/// </summary>
		private async void OnOpenLink()
		{
			try
			{
				IsBusy = true;
				await Browser.OpenAsync(new Uri("https://fenrevel.example/"), BrowserLaunchMode.SystemPreferred);
			}
			catch (Exception e)
			{
				Log.LogError(e, nameof(OpenLinkCommand));
			}
			finally
			{
				IsBusy = false;
			}
		}

		public ICommand BleSettingsCommand => _bleSettingsCommand ??= new DelegateCommand(() =>
			WrapTaskWithLoggingDefault(OnBleSettings), () => !IsBusy).ObservesProperty(() => IsBusy);

		private async Task OnBleSettings()
		{
			await NavigationService.NavigateAsync(AppPage.BluetoothSettingsPage);
		}


		/// <summary>
		/// Deletion runs only when both parameters are present, the flag is true and the value is
		/// not null. The item is removed from KeysItems before the database work, so if the
		/// database step fails it stays hidden until the next reload, and the error is only logged.
		/// </summary>
		public override async void OnNavigatedTo(INavigationParameters parameters)
		{
			if (parameters.TryGetValue(Helpers.PopupKeys.InfoActionKey, out bool displayKey) &&
			    parameters.TryGetValue(Helpers.PopupKeys.PopupValue, out IKey value))
			{
				if (displayKey && value != null)
				{
					try
					{
						switch (value)
						{
							case KeyVm selteZo:
								KeysItems.Remove(value);
								// The stored private key is named from the key Id, so Id 7 gives
								// "7_enKey".
								_encryptionService.RemovePrivateKeys($"{selteZo.Id}_enKey");
								await using (ISeltezoDbContext context = _contextFactory.CreateSelteZoDbContext())
								{
									// The view model is mapped back to a new entity instance. EF
									// Core attaches it and marks it Deleted by key, so no extra
									// query is needed.
									context.KeysMetadata.Remove(_mapper.Map<KeyMetadata>(selteZo));
									await context.CommitAsync();
								}

								_eventAggregator.GetEvent<KeysUpdatedEvent>().Publish();
								break;

							case AirKeyVm airKey:
								KeysItems.Remove(value);
								await using (var context = _contextFactory.CreateSelteZoDbContext())
								{
									context.AirKeysMetadata.Remove(_mapper.Map<AirKeyMetadata>(airKey));
									await context.CommitAsync();
								}
								_eventAggregator.GetEvent<AirKeysUpdatedEvent>().Publish();
								break;
						}
					}
					catch (Exception e)
					{
						Log.LogError(e, "Failed to delete key");
					}
				}
			}
			// The base handler is called whether or not a deletion happened.
			base.OnNavigatedTo(parameters);
		}

		/// <summary>
		/// Loads the saved toggles and the current theme, then raises change notifications so
		/// bindings refresh without running the setters. If a file path was supplied at launch, it
		/// imports that file before loading the list.
		/// </summary>
		public override async Task InitializeAsync(INavigationParameters parameters)
		{
			try
			{
				IsBusy = true;
				var currentTheme = Xamarin.Essentials.AppInfo.RequestedTheme;
				_isDarkModeEnabled = currentTheme == AppTheme.Dark;

				_isVibrationEnabled = _appSettingsService.IsVibroConfirmation;
				_isAudioEnabled = _appSettingsService.IsAudioConfirmation;
				RaisePropertyChanged(nameof(IsVibrationEnabled));
				RaisePropertyChanged(nameof(IsAudioEnabled));
				RaisePropertyChanged(nameof(IsDarkModeEnabled));


				bool isKeyAdded = false;
				// An import failure is logged and does not stop the list from loading.
				if (!string.IsNullOrEmpty(_platformParameters.FilePath))
				{
					try
					{
						await using (var file = _localDeviceService.GetStreamForContent(_platformParameters.FilePath))
						{
							var permissionParams = new PermissionsHelper.PermissionParameters()
							{
								ErrorMessage = AppResource.StoragePermissionErrorMessage,
								PageDialogService = PageDialogService
							};
							// Write permission is requested only after read permission is granted.
							// If either is refused, the file is left unimported and FilePath keeps
							// its value.
							bool isGranted = await PermissionsHelper.PermissionsRequest<Permissions.StorageRead>(permissionParams);
							if (isGranted)
								isGranted = await PermissionsHelper.PermissionsRequest<Permissions.StorageWrite>(permissionParams);
							if (isGranted)
							{
								// FilePath is cleared before decrypting, so a later initialization
								// will not import the same file again, even if decryption throws.
								_platformParameters.FilePath = null;
								await using (var memStream = new MemoryStream())
								{
									// The whole stream is buffered into memory because
									// DecryptSelteZoFile takes a byte array.
									await file.CopyToAsync(memStream);

									await this.DecryptSelteZoFile(memStream.ToArray(), _encryptionService, Log);
									isKeyAdded = true;
								}
							}
						}
					}
					catch (Exception e)
					{
						Log.LogError(e, nameof(InitializeAsync));
					}
				}
				await PopulateList();
				await base.InitializeAsync(parameters);

				// The update event is published only after the list and base initialization have
				// finished.
				if (isKeyAdded)
				{
					_eventAggregator.GetEvent<KeysUpdatedEvent>().Publish();
				}
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Shows the alert on the main thread, then calls the base handler with the same arguments.
		/// The message is errorMessage first, then ex.Message, then UnknownError. With both null,
		/// the user sees UnknownError.
		/// </summary>
		public override void DisplayError(Exception ex, string errorMessage = null, bool displayError = true)
		{
			if (displayError)
			{
				MainThread.BeginInvokeOnMainThread(() =>
				{
					PageDialogService.DisplayAlertAsync(ErrorResource.Warning, errorMessage ?? ex?.Message ?? ErrorResource.UnknownError, AppResource.Ok);
				});
			}

			base.DisplayError(ex, errorMessage, displayError);
		}

		/// <summary>
		/// Loads every row of the selected kind, including its related ControlPoints or Readers,
		/// and replaces KeysItems with a new collection. After the call, KeysItems is never null:
		/// an empty table gives an empty collection.
		/// </summary>
		private async Task PopulateList()
		{
			await using var context = _contextFactory.CreateSelteZoDbContext();

			if (ViKeysList)
			{
				List<KeyMetadata> keysMetadatas = await context.KeysMetadata
					.Include(d => d.ControlPoints)
					.ToListAsync();

				if (keysMetadatas != null && keysMetadatas.Any())
					KeysItems = new ObservableCollection<IKey>(_mapper.Map<List<KeyVm>>(keysMetadatas));
				else
					KeysItems = new ObservableCollection<IKey>();
			}
			else
			{
				List<AirKeyMetadata> keysMetadatas = await context.AirKeysMetadata
					.Include(d => d.Readers)
					.ToListAsync();

				if (keysMetadatas != null && keysMetadatas.Any())
					KeysItems = new ObservableCollection<IKey>(_mapper.Map<List<AirKeyVm>>(keysMetadatas));
				else
					KeysItems = new ObservableCollection<IKey>();
			}
		}

		/// <summary>
		/// The zipped log path from the Serilog logger is shared as a single file titled "Logs".
		/// </summary>
		private async Task ShareLogs()
		{
			var file = await PrepareLogs();
			await Share.RequestAsync(new ShareFileRequest("Logs", new ShareFile(file)));
		}

		private async Task<string> PrepareLogs()
		{
			return await Serilog.Log.Logger.GetZippedLogs();
		}
	}
}
