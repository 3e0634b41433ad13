/*
 * Entity for one use of a control point, storing when it happened and the device status reported,
 * linked to the point through ControlPointId.
 */
using FourTwenty.Core.Data.Models;
using System;
using QuadeMex.Enums;

namespace QuadeMex.Entities
{
    /// <summary>
    /// The reverse side of ControlPoint.History; each record belongs to exactly one point.
    /// </summary>
    public class UsedHistoryRecord : BaseEntity<int>
    {
        /// <summary>
        /// Id точки управления
        /// </summary>
        public int ControlPointId { get; set; }

        /// <summary>
        /// Точка управления
        /// </summary>
        public virtual ControlPoint ControlPoint { get; set; }

        /// <summary>
        /// Дата события
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Статус события
        /// </summary>
        public DeviceStatus Status { get; set; }
    }
}
