/*
 * Requires phone type and status, and a number of exactly ten characters, since Length(10) sets
 * both minimum and maximum.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class PhoneValidator : AbstractValidator<Phone>
{
    public PhoneValidator()
    {
        RuleFor(x => x.PhoneType).NotEmpty().NotNull();
        RuleFor(x => x.PhoneStatus).NotEmpty().NotNull();
        RuleFor(x => x.Number).Length(10).NotEmpty().NotNull();
    }
}
