/*
 * Requires only that a FaxRequest names a FaxDestination; an empty but non-null value still
 * passes.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class FaxRequestValidator : AbstractValidator<FaxRequest>
{
    public FaxRequestValidator()
    {
        RuleFor(vm => vm.FaxDestination).NotNull();
    }
}
