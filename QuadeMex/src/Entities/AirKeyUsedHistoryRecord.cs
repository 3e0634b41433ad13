using FourTwenty.Core.Data.Models;
using System;
using QuadeMex.Enums;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Entities
{
    /// <summary>
    /// Запись о событии в истории ВиКлавиш
    /// </summary>
    public class AirKeyUsedHistoryRecord : BaseEntity<int>
    {
        /// <summary>
        /// Id ВиКлавиши в базе данных
        /// </summary>
        public int AirKeyId { get; set; }

        /// <summary>
        /// ВиКлавиша
        /// </summary>
        public virtual AirKeyMetadata AirKey { get; set; }

        /// <summary>
        /// Дата события
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Статус срабатывания ВиКлавиши
        /// </summary>
        public BleCommandResult Status { get; set; }

        /// <summary>
        /// Режим срабатывания
        /// </summary>
        public OpenByMode Mode { get; set; }
    }
}
