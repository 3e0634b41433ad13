/*
 * Response listing control points, with WebApiData's status and error, plus an unsigned value read
 * from v_key.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models
{
	public class ControlPointsResponse : WebApiData
	{
		[JsonPropertyName("controlpoints")]
		public IEnumerable<ControlPointDto> ControlPoints { get; set; }

		[JsonPropertyName("v_key")]
		public uint RawSelteZo { get; set; }
	}
}
