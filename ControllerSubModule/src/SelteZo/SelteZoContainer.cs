/*
 * Plain data holder for one key record: credentials, dates, encryption pair, raw and string
 * identifiers, and its list of controllers.
 */
using System;
using System.Collections.Generic;

namespace ControllerSubModule.SelteZo
{
    public class SelteZoContainer
    {
        public SelteZoContainer()
        {
            // Starts the list empty so callers can add points without a null check.
            ControlPoints = new List<SelteZoController>();
        }

        public string KeyName { get; set; }
        public string SelteZoPassword { get; set; }
        public string CloudUrl { get; set; }
        public DateTime? ValidDue { get; set; }
        public DateTime DateIssued { get; set; }
        public SelteZoEncryption EncryptionKeys { get; set; }
        public uint RawSelteZo { get; set; }
        public string SelteZo { get; set; }
        public List<SelteZoController> ControlPoints { get; set; }
    }
}
