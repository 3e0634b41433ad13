/*
 * Response reporting per-device state: each ControlPointStatus pairs an unsigned device serial
 * with an online value that is kept as an int, not converted to bool.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models
{
	public class ControlPointsStatusResponse : WebApiData
	{
		[JsonPropertyName("devices")]
		public IEnumerable<ControlPointStatus> ControlPointStatuses { get; set; }
	}

	public class ControlPointStatus
	{
		[JsonPropertyName("device_serial")]
		public uint DeviceSerial { get; set; }

		[JsonPropertyName("online")]
		public int Online { get; set; }
	}
}
