/*
 * Wraps an email address as a JSON body; conversions let it pass implicitly as a string and be
 * built explicitly from one.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models
{
	public class EmailRequest
	{
		[JsonPropertyName("email")]
		public string Email { get; set; }

		public static implicit operator string(EmailRequest model)
		{
			return model.Email;
		}

		public static explicit operator EmailRequest(string email)
		{
			return new EmailRequest
			{
				Email = email
			};
		}
	}
}
