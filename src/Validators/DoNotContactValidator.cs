/*
 * Requires a DoNotContact to carry a DoNotContactType; NotEmpty rejects null, empty or default
 * values.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class DoNotContactValidator : AbstractValidator<DoNotContact>
{
    public DoNotContactValidator()
    {
        RuleFor(x => x.DoNotContactType).NotEmpty().NotNull();
    }
}
