/*
 * Validates an internal email: body, format and notification must be set, and the To, Cc and Bcc
 * lists cannot all be empty, with each list's rule applied only while the other two hold no
 * non-blank address.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class InternalEmailMessageValidator : AbstractValidator<InternalEmailMessage>
{
    public InternalEmailMessageValidator()
    {
        RuleFor(x => x.Body).NotEmpty();
        RuleFor(x => x.MessageFormat).NotNull();

        // If To is empty, Cc has one address and Bcc is null, only the Cc rule runs and passes; if
        // all three are empty, all three rules fail.
        RuleFor(x => x.ToEmailAddresses).NotEmpty()
            .When(x => AllAreNullEmpty(x.CopyEmailAddresses, x.BlindCopyEmailAddresses));

        RuleFor(x => x.CopyEmailAddresses).NotEmpty()
            .When(x => AllAreNullEmpty(x.ToEmailAddresses, x.BlindCopyEmailAddresses));

        RuleFor(x => x.BlindCopyEmailAddresses).NotEmpty()
            .When(x => AllAreNullEmpty(x.ToEmailAddresses, x.CopyEmailAddresses));

        RuleFor(x => x.Notification).NotEmpty();
    }

    /// <summary>
    /// Null lists are skipped, so null, empty and all-blank lists all count as holding no address.
    /// </summary>
    private static bool AllAreNullEmpty(params IEnumerable<string>[] collections) => collections
        .Where(collection => collection != null)
        .All(collection => collection.All(string.IsNullOrWhiteSpace));
}
