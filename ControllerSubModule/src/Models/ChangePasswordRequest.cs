/*
 * Request body for a password change: the new password, its confirmation and the current password,
 * under the JSON names set by the attributes.
 */
using System.Text.Json.Serialization;

namespace ControllerSubModule.Models
{
	public class ChangePasswordRequest
	{
		[JsonPropertyName("password")]
		public string NewPassword { get; set; }

		[JsonPropertyName("passconf")]
		public string ConfirmPassword { get; set; }

		[JsonPropertyName("current_password")]
		public string OldPassword { get; set; }
	}
}
