/*
 * Checks that a string is a ten-digit phone number, allowing an optional parenthesised area code
 * and a dash, dot or space between digit groups.
 */
using System.Text.RegularExpressions;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public interface IPhoneNumberValidator
{
    bool Validate(string value);
}

public class PhoneNumberValidator : IPhoneNumberValidator
{
    private readonly Regex expression;
    private static PhoneNumberValidator Instance { get; set; }
    public PhoneNumberValidator()
    {
        expression = new Regex(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$");
        Instance = this;
    }

    public bool Validate(string value)
    {
        return expression.IsMatch(value);
    }

    /// <summary>
    /// Reuses the most recently constructed instance, creating one only when none exists yet.
    /// </summary>
    public static bool IsPhoneNumber(string input)
    {
        if (Instance == null)
        {
            Instance = new PhoneNumberValidator();
        }
        return Instance.Validate(input);
    }
}
