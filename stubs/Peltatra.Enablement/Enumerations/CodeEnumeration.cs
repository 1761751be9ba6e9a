// Stand-in for the maker's Peltatra.Enablement.Enumerations package: CodeEnumeration.
using System.Reflection;

namespace Peltatra.Enablement.Enumerations;

/// <summary>
/// A closed set of values, each known by its code, declared as public static fields of a subclass.
/// </summary>
public abstract class CodeEnumeration
{
    protected CodeEnumeration(string code, string name)
    {
        Code = code;
        Name = name;
    }

    public string Code { get; }

    public string Name { get; }

    public override string ToString() => Name;

    /// <summary>
    /// The value of <typeparamref name="T"/> declared with the given code, or null when none is.
    /// </summary>
    public static T FromCode<T>(string code) where T : CodeEnumeration =>
        typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
            .Select(field => field.GetValue(null))
            .OfType<T>()
            .FirstOrDefault(value => value.Code == code);
}
