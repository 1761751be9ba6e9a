// Stand-in for the maker's Peltatra.Enablement.Platform package: ToJson().
using System.Text.Json;

namespace Peltatra.Enablement.Platform.Extensions;

public static class ObjectExtensions
{
    /// <summary>
    /// The object as JSON.
    /// </summary>
    public static string ToJson(this object source) => JsonSerializer.Serialize(source);
}
