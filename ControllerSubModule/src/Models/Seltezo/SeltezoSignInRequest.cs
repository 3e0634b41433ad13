/*
 * Sign-in request body pairing a numeric key with a password, written to JSON as key and password.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models.Seltezo
{
	public class SeltezoSignInRequest
	{
		[JsonPropertyName("key")]
		public uint Key { get; set; }

		[JsonPropertyName("password")]
		public string Password { get; set; }
	}
}
