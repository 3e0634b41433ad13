/*
 * UserResponse groups a UserModel, a SettingsModel and a KeyModel. Properties without
 * JsonPropertyName serialize under their C# names, so whether they match depends on the serializer
 * options in use. Subscription arrives as a number that is turned into a bool. SettingsModel maps
 * wan_ip and srv_port to the cloud address and port. KeyModelContainer wraps a lone KeyModel.
 */
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models
{
	public class UserResponse
	{
		public UserModel User { get; set; }

		public SettingsModel Settings { get; set; }

		public KeyModel Key { get; set; }
	}

	public class UserModel
	{
		[JsonPropertyName("user_id")]
		public int UserId { get; set; }

		/// <summary>
		/// Null when the JSON country id is null or missing.
		/// </summary>
		[JsonPropertyName("country_id")]
		public int? CountryId { get; set; }

		public string Country { get; set; }

		public string Email { get; set; }

		public string Phone { get; set; }

		public string City { get; set; }

		public string Name { get; set; }

		[JsonPropertyName("remote_id")]
		public int RemoteId { get; set; }

		public string CompanyName { get; set; }

		[JsonConverter(typeof(NumberToBoolConverter))]
		public bool Subscription { get; set; }

		public string Token { get; set; }
	}

	public class SettingsModel
	{
		[JsonPropertyName("wan_ip")]
		public string CloudIp { get; set; }

		[JsonPropertyName("srv_port")]
		public int Port { get; set; }
	}

	public class KeyModelContainer
	{
		public KeyModel Key { get; set; }
	}
}
