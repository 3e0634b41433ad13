/*
 * Transfer shapes for a pass exchange. The request carries key bytes and a prefix, and the
 * response carries a key status, key bytes and schedules.
 */
using ControllerSubModule.Models;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using QuadeMex.Enums;

namespace QuadeMex.Models.Controller
{
    public class PassRequestModel
    {
        public byte[] Key { get; set; }
        public string Prefix { get; set; }
    }

    public class PassResponseModel
    {
        public KeyStatus Status { get; set; }


        public byte[] Key { get; set; }


        public IEnumerable<ScheduleDto> Schedules { get; set; }
    }
}
