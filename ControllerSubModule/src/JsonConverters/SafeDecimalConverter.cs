/*
 * Reads decimals from JSON strings using invariant culture and NumberStyles.Any, so "1,234.50"
 * becomes 1234.50. Text that does not parse becomes 0 instead of an error, and values are written
 * back as invariant strings.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Globalization;

namespace ControllerSubModule.JsonConverters
{
    public class SafeDecimalConverter : JsonConverter<decimal>
    {
        public override decimal Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return decimal.TryParse(reader.GetString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var d) ? d : decimal.Zero;
        }
        
        public override void Write(Utf8JsonWriter writer, decimal value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
