/*
 * Bindable link between a reader device (serial and Guid) and an air key, via AirKeyMetadataId and
 * the navigation property. It holds allowed and current open modes. Only Name raises change
 * notifications.
 */
using System;
using Prism.Mvvm;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Models.AirKeys
{
    public class AirReaderVm : EntityViewModel
    {
        private string _name;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public long DeviceSerial { get; set; }

        public Guid DeviceId { get; set; }

        public int AirKeyMetadataId { get; set; }

        public virtual AirKeyVm AirKeyMetadata { get; set; }

        public OpenByMode AllowedModes { get; set; }

        public OpenByMode CurrentModes { get; set; }
    }
}
