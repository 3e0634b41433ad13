/*
 * OtaRequest sends a model name and version string; OtaDto returns an update value read through
 * SafeDecimalConverter and an OtaInfo, plus status and error.
 */
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models.Macs
{
	public class OtaRequest
	{
		[JsonPropertyName("model")]
		public string Model { get; set; }

		[JsonPropertyName("ver")]
		public string Ver { get; set; }
	}

	public class OtaDto : WebApiData
	{
		[JsonPropertyName("update")]
		[JsonConverter(typeof(SafeDecimalConverter))]
		public decimal Update { get; set; }

		[JsonPropertyName("info")]
		public OtaInfo Info { get; set; }
	}
}
