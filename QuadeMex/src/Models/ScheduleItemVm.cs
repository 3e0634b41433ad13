/*
 * Bindable schedule for one weekday with two optional time periods. Each period setter
 * re-announces that period's display string and active flag, so bindings refresh without extra
 * calls. IsActive is stored separately and does not follow from the periods.
 */
using System;
using Prism.Mvvm;

namespace QuadeMex.Models
{
    public class ScheduleItemVm : BindableBase
    {
        private bool _isActive;
        private TimeSpan? _firstPeriodFrom;
        private TimeSpan? _firstPeriodTo;
        private TimeSpan? _secondPeriodFrom;
        private TimeSpan? _secondPeriodTo;

        public DayOfWeek Day { get; set; }

        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }

        public TimeSpan? FirstPeriodFrom
        {
            get => _firstPeriodFrom;
            set => SetProperty(ref _firstPeriodFrom, value, OnFirstPeriodChanged);
        }

        public TimeSpan? FirstPeriodTo
        {
            get => _firstPeriodTo;
            set => SetProperty(ref _firstPeriodTo, value, OnFirstPeriodChanged);
        }

        public TimeSpan? SecondPeriodFrom
        {
            get => _secondPeriodFrom;
            set => SetProperty(ref _secondPeriodFrom, value, OnSecondPeriodChanged);
        }

        public TimeSpan? SecondPeriodTo
        {
            get => _secondPeriodTo;
            set => SetProperty(ref _secondPeriodTo, value, OnSecondPeriodChanged);
        }

        /// <summary>
        /// A period counts as active when either end is set, even if the other is missing.
        /// </summary>
        public bool IsFirstActive => FirstPeriodTo.HasValue || FirstPeriodFrom.HasValue;

        public bool IsSecondActive => SecondPeriodTo.HasValue || SecondPeriodFrom.HasValue;

        /// <summary>
        /// Both ends null gives the dashed placeholder. Otherwise each end is formatted as hh:mm
        /// and a null end prints empty, so From 08:30 with To null gives "08:30 - ".
        /// </summary>
        public string FirstPeriodFormattedString =>
            FirstPeriodFrom == null && FirstPeriodTo == null
                ? "--:-- - --:--"
                : $"{FirstPeriodFrom:hh\\:mm} - {FirstPeriodTo:hh\\:mm}";

        public string SecondPeriodFormattedString =>
            SecondPeriodFrom == null && SecondPeriodTo == null
                ? "--:-- - --:--"
                : $"{SecondPeriodFrom:hh\\:mm} - {SecondPeriodTo:hh\\:mm}";

        private void OnFirstPeriodChanged()
        {
            RaisePropertyChanged(nameof(FirstPeriodFormattedString));
            RaisePropertyChanged(nameof(IsFirstActive));
        }

        private void OnSecondPeriodChanged()
        {
            RaisePropertyChanged(nameof(SecondPeriodFormattedString));
            RaisePropertyChanged(nameof(IsSecondActive));
        }
    }
}
