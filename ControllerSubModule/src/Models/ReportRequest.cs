/*
 * Body of a text report sent with the app's name and version and the user's name and email, under
 * the attributes' JSON keys.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models
{
	public class ReportRequest
	{
		[JsonPropertyName("text")]
		public string Text { get; set; }

		[JsonPropertyName("app_name")]
		public string AppName { get; set; }

		[JsonPropertyName("app_ver")]
		public string AppVersion { get; set; }

		[JsonPropertyName("user_name")]
		public string Name { get; set; }

		[JsonPropertyName("user_email")]
		public string Email { get; set; }
	}
}
