/*
 * Maps JSON integers to bools and back: reading 0 gives false, any other value gives true, and
 * writing emits 1 or 0. The token must be a number within Int16 range, or GetInt16 throws.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ControllerSubModule.JsonConverters
{
    /// <summary>
    /// This canvert int to boolean
    /// 0 in boolean: false
    /// any other number in boolean: true
    /// </summary>
    public class NumberToBoolConverter : JsonConverter<bool>
    {
        public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return Convert.ToBoolean(reader.GetInt16());
        }
        
        public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
        {
            writer.WriteNumberValue(Convert.ToInt16(value));
        }
    }
}
