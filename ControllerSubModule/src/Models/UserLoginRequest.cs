/*
 * JSON login request with email and password, plus RegisterModel, an empty class declared beside
 * it.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models
{
	public class UserLoginRequest
	{
		[JsonPropertyName("email")]
		public string Email { get; set; }

		[JsonPropertyName("password")]
		public string Password { get; set; }
	}

	public class RegisterModel
	{
	}
}
