/*
 * Requires an Email's Address to be present and email-shaped; the format check alone lets null
 * through.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class EmailValidator : AbstractValidator<Email>
{
    public EmailValidator()
    {
        RuleFor(x => x.Address).EmailAddress().NotEmpty();
    }
}
