/*
 * Converts a byte array to and from a JSON string with two hex digits per byte, using
 * HexFormatHelper. For example, {0x0A, 0xFF} is written as "0AFF" and can be read back from "0aff"
 * or "0AFF".
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using ControllerSubModule.Helpers;

namespace ControllerSubModule.JsonConverters
{
    public class HexToByteArrayConverter : JsonConverter<byte[]>
    {
        public override byte[] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string hex = reader.GetString();

            return HexFormatHelper.DecodeFromHex(hex);
        }

        public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
        {
            if (value == null) return;

            writer.WriteStringValue(HexFormatHelper.EncodeToHex(value));
        }
    }
}
