using FourTwenty.Core.Data.Models;
using System;
using System.ComponentModel.DataAnnotations;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Entities
{
    /// <summary>
    /// Считыватель ВиКлавишь
    /// </summary>
    public class AirReader : BaseEntity<int>
    {
        /// <summary>
        /// Название
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Серийный номер устройства
        /// </summary>
        [Required]
        public long DeviceSerial { get; set; }

        /// <summary>
        /// Id устройства
        /// </summary>
        [Required]
        public Guid DeviceId { get; set; }

        /// <summary>
        /// Разрешённые режимы срабатывания
        /// </summary>
        public OpenByMode AllowedModes { get; set; }

        /// <summary>
        /// Текущие режимы срабатывания
        /// </summary>
        public OpenByMode CurrentModes { get; set; }

        /// <summary>
        /// Id соответствующей ВиКлавиши в базе данных
        /// </summary>
        public int AirKeyMetadataId { get; set; }

        /// <summary>
        /// ВиКлавиша
        /// </summary>
        public virtual AirKeyMetadata AirKeyMetadata { get; set; }
    }
}
