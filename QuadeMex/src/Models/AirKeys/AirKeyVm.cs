/*
 * Bindable air key model that is filled partly from JSON (serial, hex key, Wiegand strings,
 * creation time) and partly by the app (name, readers, subtitle), which the JsonIgnore attributes
 * keep out of serialization. Its state flags are derived from the reader list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;
using Prism.Mvvm;
using QuadeMex.Interfaces;

namespace QuadeMex.Models.AirKeys
{
    public class AirKeyVm : EntityViewModel, IKey
    {
        private string _name;
        private List<AirReaderVm> _readers;
        private string _subTitle;

        public AirKeyVm()
        {
            Readers = new List<AirReaderVm>();
        }

        [JsonIgnore]
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        [JsonPropertyName("serial")]
        public uint Serial { get; set; }

        [JsonPropertyName("key")]
        [JsonConverter(typeof(HexToByteArrayConverter))]
        public byte[] Key { get; set; }

        [JsonPropertyName("wiegand26")] public string Wiegand26 { get; set; }

        [JsonPropertyName("wiegand34")] public string Wiegand34 { get; set; }

        [JsonPropertyName("dttm")] public long DateCreatedUnix { get; set; }

        /// <summary>
        /// DateCreatedUnix counts seconds since the Unix epoch, so 0 gives 1970-01-01 00:00 UTC.
        /// </summary>
        public DateTimeOffset DateCreated => DateTimeOffset.FromUnixTimeSeconds(DateCreatedUnix);

        [JsonIgnore]
        public List<AirReaderVm> Readers
        {
            get => _readers;
            // IsInitialized is re-announced only when a different list is assigned. Adding items
            // to the current list raises nothing.
            set => SetProperty(ref _readers, value, () => RaisePropertyChanged(nameof(IsInitialized)));
        }

        /// <summary>
        /// True only when at least one reader is linked. IsActive returns the same value.
        /// </summary>
        [JsonIgnore]
        public bool IsInitialized => Readers != null && Readers.Any();

        [JsonIgnore]
        public string KeyName
        {
            get => Name;
            set
            {
                // Name's own notification comes from SetProperty. The KeyName notification is
                // raised only when the value really changed.
                var isChanged = Name != value;
                Name = value;
                if (isChanged) RaisePropertyChanged(nameof(KeyName));
            }
        }

        [JsonIgnore]
        public string SubTitle
        {
            get => _subTitle;
            set => SetProperty(ref _subTitle, value);
        }

        [JsonIgnore]
        public bool IsActive => IsInitialized;
    }
}
