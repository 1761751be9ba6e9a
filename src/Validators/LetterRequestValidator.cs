/*
 * Validates a letter request: depending on the letter policy it requires the context identifiers,
 * it always requires a template type, and then it checks each template variable through nested
 * validators that hold the request, so that every required variable's code appears as a key in the
 * request's Variables.
 */
using System;
using System.Linq;
using Peltatra.Enablement.Business.Conversations.Configuration;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Enumerations;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class LetterRequestValidator : AbstractValidator<LetterRequest>
{
    public LetterRequestValidator(ILetterPolicy letterPolicy)
    {
        // When the policy allows missing context parts, none of the five identifier checks run;
        // otherwise each must be present and not Guid.Empty.
        if (!letterPolicy.AllowMissingContextParts)
        {
            RuleFor(vm => vm.AddressId).NotNull().NotEqual(Guid.Empty);
            RuleFor(vm => vm.CustomerId).NotNull().NotEqual(Guid.Empty);
            RuleFor(vm => vm.EncounterId).NotNull().NotEqual(Guid.Empty);
            RuleFor(vm => vm.ReferralId).NotNull().NotEqual(Guid.Empty);
            RuleFor(vm => vm.RepId).NotNull().NotEqual(Guid.Empty);
        }
        
        RuleFor(vm => vm.TemplateType).NotNull();

        RuleFor(x => x.TemplateType).SetValidator(model => new TemplateTypeValidator(model));
    }

    private sealed class TemplateTypeValidator : AbstractValidator<TemplateType>
    {
        public TemplateTypeValidator(LetterRequest model)
        {
            RuleForEach(t => t.Variables).SetValidator(_ => new TemplateVariableValidator(model));
        }
    }

    private sealed class TemplateVariableValidator : AbstractValidator<TemplateVariable>
    {
        public TemplateVariableValidator(LetterRequest model)
        {
            RuleFor(x => x.Name)
                .Must((_, variableName) => HasRequiredVariable(model, variableName))
                .WithMessage("{PropertyValue} must not be empty.");
        }
    }

    private static bool HasRequiredVariable(LetterRequest model, string variableName)
    {
        // Takes the code of the first required template variable with exactly this name; optional
        // or unmatched names yield null and pass, while a required variable whose code is not a
        // key in Variables fails.
        var variableCode = model.TemplateType.Variables.Where(x => x.IsRequired).FirstOrDefault(x => x.Name.Equals(variableName))?.Code;

        if (variableCode != null && !model.Variables.ContainsKey(variableCode))
        {
            return false;
        }

        return true;
    }
}
