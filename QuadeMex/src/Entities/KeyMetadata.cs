using FourTwenty.Core.Data.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuadeMex.Entities
{
    /// <summary>
    /// Описательная информация о ключе.
    /// </summary>
    public class KeyMetadata : BaseEntity<int>
    {
        /// <summary>
        /// Название ключа
        /// </summary>
        [Required]
        public string KeyName { get; set; }

        /// <summary>
        /// Пароль
        /// </summary>
        [Required]
        public string SelteZoPassword { get; set; }

        /// <summary>
        /// URL облака SelteZo
        /// </summary>
        [Required]
        public string CloudUrl { get; set; }

        /// <summary>
        /// Дата до которой ключ доступен
        /// </summary>
        public DateTime? ValidDue { get; set; }

        /// <summary>
        /// Дата формирования ключа
        /// </summary>
        public DateTime DateIssued { get; set; }

        /// <summary>
        /// Сырой ВиКлюч
        /// </summary>
        [Required]
        public uint RawSelteZo { get; set; }

        /// <summary>
        /// ВиКлюч
        /// </summary>
        [Required]
        public byte[] Key { get; set; }

        /// <summary>
        /// Точки управления
        /// </summary>
        public virtual ICollection<ControlPoint> ControlPoints { get; set; }
    }
}
