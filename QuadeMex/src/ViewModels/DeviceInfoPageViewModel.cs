/*
 * Shows one control point's details as a single mixed list of IBaseDeviceInfo rows: its access
 * schedule and its recent history entries, alongside an editable name. InitializeAsync takes the
 * ControlPointVm from the navigation parameters and builds the list. A rename is saved when the
 * focus command receives false. Saving writes the database and then publishes KeysUpdatedEvent so
 * other listeners can reload. Both paths set IsBusy, which disables the focus command while they
 * run.
 */
using AutoMapper;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models;
using QuadeMex.PrismEvents;
using QuadeMex.Resources;

namespace QuadeMex.ViewModels
{
    public class DeviceInfoPageViewModel : SeltezoViewModelBase
    {
        private readonly ISeltezoDbContextFactory _dbContextFactory;
        private readonly IHistoryRepo _historyRepo;
        private readonly IMapper _mapper;
        private readonly IEventAggregator _eventAggregator;

        public DeviceInfoPageViewModel(
            INavigationService navigationService,
            IHistoryRepo historyRepo,
            IMapper mapper,
            ISeltezoDbContextFactory dbContextFactory,
            ILoggerFactory loggerProvider,
            IPageDialogService pageDialogService,
            IEventAggregator eventAggregator,
            IUserDialogs userDialogs)
            : base(navigationService, loggerProvider.CreateLogger(nameof(DeviceInfoPageViewModel)), pageDialogService, userDialogs)
        {
            _historyRepo = historyRepo;
            _mapper = mapper;
            _dbContextFactory = dbContextFactory;
            _eventAggregator = eventAggregator;
        }
        
        private ControlPointVm _currentDevice;
        public ControlPointVm CurrentDevice
        {
            get => _currentDevice;
            set => SetProperty(ref _currentDevice, value);
        }
        
        private string _name;
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        private ObservableCollection<IBaseDeviceInfo> _data;
        public ObservableCollection<IBaseDeviceInfo> Data
        {
            get => _data;
            set => SetProperty(ref _data, value);
        }

        private ICommand _nameFocusCommand;
        /// <summary>
        /// The view sends a nullable focus flag. The command is disabled while IsBusy is set.
        /// </summary>
        public ICommand NameFocusCommand => _nameFocusCommand ??=
            new DelegateCommand<bool?>((arg) => { OnNameFocused(arg); }, (arg) => !IsBusy).ObservesProperty(() => IsBusy);

        private async void OnNameFocused(bool? arg)
        {
            // Only an explicit false goes on to save. Null and true return at once.
            if (!arg.HasValue || arg.Value) return;

            try
            {
                IsBusy = true;

                await using (var context = _dbContextFactory.CreateSelteZoDbContext())
                {
                    var storedControlPoint = await context.ControlPoints.FindAsync(CurrentDevice.Id);
                    // The chained assignment copies Name into both CurrentDevice and the stored
                    // entity found by FindAsync. The page model shows the new name, and
                    // CommitAsync saves the entity.
                    storedControlPoint.Name = CurrentDevice.Name = Name;

                    await context.CommitAsync();
                }
                // The event is published only after the commit has finished, so listeners that
                // reload read data that already holds the new name.
                _eventAggregator.GetEvent<KeysUpdatedEvent>().Publish();
            }
            finally
            {
                // There is no catch block, so exceptions leave this method, but IsBusy is still
                // reset.
                IsBusy = false;
            }
        }
        
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            try
            {
                IsBusy = true;
                // When no ControlPointVm is passed, CurrentDevice keeps its earlier value and the
                // list is rebuilt from it.
                if (parameters.TryGetValue(nameof(ControlPointVm), out ControlPointVm item))
                {
                    CurrentDevice = item;
                    _name = item.Name;
                    RaisePropertyChanged(nameof(Name));
                }

                // A null schedule becomes an empty list before WrapWithAddMissedDays is applied.
                var schedule = CurrentDevice.Schedules ?? new List<ScheduleItemVm>();

                schedule = schedule.WrapWithAddMissedDays();

                // Row order is the Access_right title, one row per schedule item, the Last_used
                // title, then the history records. For example, 7 schedule items after wrapping
                // and 3 records give 1 + 7 + 1 + 3 = 12 rows.
                var itemsList = new List<IBaseDeviceInfo>
                {
                    new DeviceInfoTitleTemplate(){Title = AppResource.Access_right}
                };
                itemsList.AddRange(schedule.Select(x => new DeviceInfoScheduleTemplate(x)));

                itemsList.Add(new DeviceInfoTitleTemplate(){Title = AppResource.Last_used});
                var records = await _historyRepo.GetRecords(CurrentDevice.Id);
                
                // AutoMapper turns each stored history record into a DeviceInfoLastUsedTemplate
                // row.
                itemsList.AddRange(_mapper.Map<List<DeviceInfoLastUsedTemplate>>(records));

                // Data is set once with the finished list, so the view receives all rows in a
                // single change.
                Data = new ObservableCollection<IBaseDeviceInfo>(itemsList);

                // The base initialization runs only after the list is built.
                await base.InitializeAsync(parameters);
            }
            finally
            {
                // There is no catch block, so exceptions reach the caller, but IsBusy is still
                // reset.
                IsBusy = false;
            }
        }
    }
}
