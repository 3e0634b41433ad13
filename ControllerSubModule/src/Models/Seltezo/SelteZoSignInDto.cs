using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models.Seltezo
{
	/// <summary>
	/// This is a DTO class that contains all information needed after a user has signed in
	/// along with entire list of control points
	/// </summary>
	public class SelteZoSignInDto
	{
		[JsonPropertyName("token")]
		public string Token { get; set; }

		[JsonPropertyName("settings")]
		public SettingsModel Settings { get; set; }
		
		[JsonPropertyName("key")]
		public KeyModel Key { get; set; }

		[JsonPropertyName("controlpoints")]
		public IList<ControlPointDto> ControlPoints { get; set; }
	}
}
