/*
 * JSON shapes for an air key; the response wraps one AirKeyDto under airKey. The DTO holds a QR
 * code and a key decoded from hex into bytes by HexToByteArrayConverter. It also carries Wiegand
 * strings, owner names, a Unix-seconds timestamp, and the status and error fields required by
 * IErrorCodeData.
 */
using System;
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models.Macs
{
	public class AirKeyResponse
	{
		[JsonPropertyName("airKey")]
		public AirKeyDto AirKey { get; set; }
	}

	public class AirKeyDto : IErrorCodeData
	{
		[JsonPropertyName("qr_code")]
		public string QrCode { get; set; }

		[JsonPropertyName("key")]
		[JsonConverter(typeof(HexToByteArrayConverter))]
		public byte[] Key { get; set; }

		[JsonPropertyName("wiegand26")]
		public string Wiegand26 { get; set; }

		[JsonPropertyName("wiegand34")]
		public string Wiegand34 { get; set; }

		[JsonPropertyName("serial")]
		public uint Serial { get; set; }

		[JsonPropertyName("name")]
		public string FirstName { get; set; }

		[JsonPropertyName("last_name")]
		public string LastName { get; set; }

		[JsonPropertyName("dttm")]
		public long DateUnix { get; set; }

		/// <summary>
		/// Computed on each read; e.g. DateUnix 3600 gives one hour past the Unix epoch at offset
		/// zero.
		/// </summary>
		public DateTimeOffset Date => DateTimeOffset.FromUnixTimeSeconds(DateUnix);

		[JsonPropertyName("status")]
		public bool Status { get; set; }

		[JsonPropertyName("error")]
		public ErrorCodes Error { get; set; }
	}
}
