/*
 * Bindable control point model. Name, status, location, dates, schedules and the busy flag raise
 * change notifications. The serial, protocol, alarm, master, key and history properties are plain
 * and raise none. Status messages go through the owned ErrorBoxViewModel: ShowStatusBox waits for
 * the box to finish its display time and can then switch Status. Status is set on the main thread
 * for the UI bindings.
 */
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuadeMex.Entities;
using QuadeMex.Enums;
using Xamarin.Essentials;

namespace QuadeMex.Models
{
    public class ControlPointVm : EntityViewModel
    {
        private string _name;
        private DeviceStatus _status;
        private string _location;
        private DateTime _issuedDate;
        private DateTime? _validDate;
        private List<ScheduleItemVm> _schedules;
        /// <summary>
        /// Created up front so ShowStatusBox works without ErrorModel ever being assigned.
        /// </summary>
        private ErrorBoxViewModel _errorModel = new ErrorBoxViewModel();
        private bool _isBusy;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public DeviceStatus Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public string Location
        {
            get => _location;
            set => SetProperty(ref _location, value);
        }

        public DateTime IssuedDate
        {
            get => _issuedDate;
            set => SetProperty(ref _issuedDate, value);
        }

        public DateTime? ValidDate
        {
            get => _validDate;
            set => SetProperty(ref _validDate, value);
        }

        public List<ScheduleItemVm> Schedules
        {
            get => _schedules;
            set => SetProperty(ref _schedules, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public bool IsChanged { get; private set; }

        public uint SerialNumber { get; set; }

        public bool IsProtocol485 { get; set; }
        public int AlarmLocation { get; set; }
        public int? MasterSerialNumber { get; set; }
        public int KeyMetadataId { get; set; }

        public KeyMetadata KeyMetadata { get; set; }

        public ICollection<UsedHistoryRecord> History { get; set; }

        public ErrorBoxViewModel ErrorModel
        {
            get => _errorModel;
            set => SetProperty(ref _errorModel, value);
        }

        public async Task ShowStatusBox(string error, DeviceStatus? afterStatus = null, TimeSpan? duration = null)
        {
            await ErrorModel.ShowStatusBox(error, duration);
            // The status change is queued only after the awaited display period, 2 seconds by
            // default, has elapsed. With no afterStatus, Status is left unchanged.
            if (afterStatus != null)
                MainThread.BeginInvokeOnMainThread(() => Status = (DeviceStatus) afterStatus);
        }
    }
}
