/*
 * Request carrying an air key's unsigned serial under the JSON name akey.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models.Seltezo
{
	public class AirKeyRequest
	{
		[JsonPropertyName("akey")]
		public uint Serial { get; set; }
	}
}
