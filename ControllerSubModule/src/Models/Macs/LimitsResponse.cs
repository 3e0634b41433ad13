/*
 * Account limits: LimitsResponse wraps a LimitsDto under resource, next to WebApiData's status and
 * error. The LimitsDto holds maximum cards, devices, keys per user, virtual keys and access
 * rights. LimitsRequest sends counts of cards, devices and rights.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models.Macs
{
	public class LimitsResponse : WebApiData
	{
		[JsonPropertyName("resource")]
		public LimitsDto Resource { get; set; }
	}

	public class LimitsDto
	{
		[JsonPropertyName("max_cards")]
		public int MaxCards { get; set; }

		[JsonPropertyName("max_devices")]
		public int MaxDevices { get; set; }

		[JsonPropertyName("max_keys_per_user")]
		public int MaxKeysPerUser { get; set; }

		[JsonPropertyName("max_virtual_keys")]
		public int MaxVirtualKeys { get; set; }

		[JsonPropertyName("max_right")]
		public int MaxAccessRights { get; set; }
	}

	public class LimitsRequest
	{
		[JsonPropertyName("cards")]
		public int Cards { get; set; }

		[JsonPropertyName("devices")]
		public int Devices { get; set; }

		[JsonPropertyName("right")]
		public int Right { get; set; }
	}
}
