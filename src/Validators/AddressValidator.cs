/*
 * Rejects an Address missing any of its type, status, first line, city, state or zip code;
 * FluentValidation runs every rule, so one call can report several failures.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class AddressValidator : AbstractValidator<Address>
{
    public AddressValidator()
    {
        RuleFor(x => x.AddressType).NotEmpty().NotNull();
        RuleFor(x => x.AddressStatus).NotEmpty().NotNull();
        RuleFor(x => x.Line1).NotEmpty().NotNull();
        RuleFor(x => x.City).NotEmpty().NotNull();
        RuleFor(x => x.State).NotEmpty().NotNull();
        RuleFor(x => x.ZipCode).NotEmpty().NotNull();
    }
}
