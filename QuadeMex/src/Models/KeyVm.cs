/*
 * Bindable key model with a name, subtitle and selection state. Issue and expiry times, key bytes,
 * cloud address and control points are plain properties.
 */
using System;
using System.Collections.Generic;
using Prism.Mvvm;
using QuadeMex.Interfaces;

namespace QuadeMex.Models
{
    public class KeyVm : EntityViewModel, IKey
    {
        private string _keyName;
        private string _subTitle;
        private bool _isSelected;

        public string KeyName
        {
            get => _keyName;
            set => SetProperty(ref _keyName, value);
        }

        public string SubTitle
        {
            get => _subTitle;
            set => SetProperty(ref _subTitle, value);
        }

        /// <summary>
        /// Evaluated against local time on every read, so a key turns inactive once ValidDue
        /// passes, though no notification announces that.
        /// </summary>
        public bool IsActive => DateTime.Now < ValidDue;

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public string SelteZoPassword { get; set; }

        public uint RawSelteZo { get; set; }

        public string CloudUrl { get; set; }

        public DateTime ValidDue { get; set; }

        public DateTime DateIssued { get; set; }

        public byte[] Key { get; set; }

        public ICollection<ControlPointVm> ControlPoints { get; set; }
    }
}
