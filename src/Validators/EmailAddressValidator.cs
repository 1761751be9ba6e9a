using System.Text.RegularExpressions;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public interface IEmailAddressValidator
{
    bool Validate(string value);
}

public class EmailAddressValidator : IEmailAddressValidator
{
    private readonly Regex expression;
    private static EmailAddressValidator Instance { get; set; }
    public EmailAddressValidator()
    {
        expression = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        // Each new instance replaces the shared one that IsEmailAddress uses.
        Instance = this;
    }

    public bool Validate(string value)
    {
        // Regex.IsMatch throws on a null value instead of returning false.
        return expression.IsMatch(value);
    }

    public static bool IsEmailAddress(string input)
    {
        if (Instance == null)
        {
            Instance = new EmailAddressValidator();
        }
        return Instance.Validate(input);
    }
}
