// Stand-in for the maker's Peltatra.Enablement.Gateways package: CodeEnumerationJsonConverter<T>.
using System.Text.Json;
using System.Text.Json.Serialization;
using Peltatra.Enablement.Enumerations;

namespace Peltatra.Enablement.Gateways.Converters;

/// <summary>
/// Writes a code enumeration as its code, and reads back the value declared with that code.
/// </summary>
public class CodeEnumerationJsonConverter<T> : JsonConverter<T> where T : CodeEnumeration
{
    public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        CodeEnumeration.FromCode<T>(reader.GetString());

    public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value.Code);
}
