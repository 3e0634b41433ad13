/*
 * Entity Framework Core entity for a control point. It is a reader known by its serial number,
 * flagged when it uses the 485 protocol and optionally placed on a master board. It is bound to
 * exactly one key and holds its list of use records.
 */
using FourTwenty.Core.Data.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuadeMex.Entities
{
    /// <summary>
    /// KeyMetadataId is a non-nullable int, so every point must belong to a key.
    /// KeyMetadata.ControlPoints and UsedHistoryRecord.ControlPoint are the other ends of its two
    /// links.
    /// </summary>
    public class ControlPoint : BaseEntity<int>
    {
        /// <summary>
        /// Название
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Серийный номер считывателя
        /// </summary>
        [Required]
        public int SerialNumber { get; set; }

        /// <summary>
        /// Является ли считывателем 485 протокола
        /// </summary>
        public bool IsProtocol485 { get; set; }

        /// <summary>
        /// Серийный номер master Seltezo борта, где установлен считывательный блок seltezo.
        /// </summary>
        public int? MasterSerialNumber { get; set; }

        /// <summary>
        /// Расположение
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Где звучит сигнал прохода (1 - на телефоне)
        /// </summary>
        public int AlarmLocation { get; set; }

        /// <summary>
        /// Id соответствующего ключа в базе данных
        /// </summary>
        public int KeyMetadataId { get; set; }

        /// <summary>
        /// Информация о ключе
        /// </summary>
        public virtual KeyMetadata KeyInfo { get; set; }

        /// <summary>
        /// История срабатываний
        /// </summary>
        public virtual ICollection<UsedHistoryRecord> History { get; set; }
    }
}
