/*
 * Checks that a FormRequest names a rep, a referral and a form template type.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class FormRequestValidator : AbstractValidator<FormRequest>
{
    public FormRequestValidator()
    {
        // NotNull passes a default Guid, so NotEqual(Guid.Empty) is what rejects an unset id.
        RuleFor(x => x.RepId).NotNull().NotEqual(Guid.Empty);
        RuleFor(x => x.ReferralId).NotNull().NotEqual(Guid.Empty);
        RuleFor(vm => vm.FormTemplateType).NotNull();
    }
}
