/*
 * Reads a TimeSpan from a JSON string parsed with the current culture, falling back to
 * TimeSpan.Zero when parsing fails. It writes the constant format, so 90 minutes becomes
 * "01:30:00".
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ControllerSubModule.JsonConverters
{
    public class TimeSpanConverter : JsonConverter<TimeSpan>
    {
        public override TimeSpan Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return TimeSpan.TryParse(reader.GetString(), out var t) ? t : TimeSpan.Zero;
        }
        
        public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString());
        }
    }
}
