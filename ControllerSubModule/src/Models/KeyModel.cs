/*
 * JSON model holding a numeric value, an error code, and a status that NumberToBoolConverter maps
 * to a bool.
 */
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models
{
	public class KeyModel : IErrorCodeData
	{
		[JsonPropertyName("value")]
		public uint Value { get; set; }

		[JsonPropertyName("status")]
		[JsonConverter(typeof(NumberToBoolConverter))]
		public bool Status { get; set; }

		[JsonPropertyName("error")]
		public ErrorCodes Error { get; set; }
	}
}
