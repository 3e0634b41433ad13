/*
 * Database entity for one air key, holding its name, serial number, raw key bytes, two
 * Wiegand-format strings, creation time, optional activation time, linked readers and usage
 * history.
 */
using FourTwenty.Core.Data.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuadeMex.Entities
{
    public class AirKeyMetadata : BaseEntity<int>
    {
        public AirKeyMetadata()
        {
            // Readers starts as an empty list, so readers can be added to a new key without a null
            // check.
            Readers = new List<AirReader>();
        }

        [Required]
        public string Name { get; set; }

        [Required]
        public uint Serial { get; set; }

        [Required]
        public byte[] Key { get; set; }

        [Required]
        public string Wiegand26 { get; set; }

        [Required]
        public string Wiegand34 { get; set; }

        public DateTimeOffset DateCreated { get; set; }
        public DateTimeOffset? DateActivated { get; set; }

        public virtual ICollection<AirReader> Readers { get; set; }
        public virtual ICollection<AirKeyUsedHistoryRecord> History { get; set; }
    }
}
