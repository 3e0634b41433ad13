/*
 * Request body sending device serials, as strings, under the key devices_id.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models
{
	public class StatusRequest
	{
		[JsonPropertyName("devices_id")]
		public string[] DevicesSerials { get; set; }
	}
}
