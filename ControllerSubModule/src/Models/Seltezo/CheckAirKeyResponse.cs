/*
 * Air-key check result: WebApiData's status and error plus a key status converted from a JSON
 * number to bool.
 */
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models.Seltezo
{
	public class CheckAirKeyResponse : WebApiData, IErrorCodeData
	{
		[JsonPropertyName("akey_status")]
		[JsonConverter(typeof(NumberToBoolConverter))]
		public bool KeyStatus { get; set; }
	}
}
