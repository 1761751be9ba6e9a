/*
 * Rejects an ExternalEmailMessage missing any of its body, format, status, email id, source or
 * subject; all six rules run independently, so several failures can come back together.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class ExternalEmailMessageValidator : AbstractValidator<ExternalEmailMessage>
{
    public ExternalEmailMessageValidator()
    {
        RuleFor(x => x.Body).NotEmpty().NotNull();
        RuleFor(x => x.MessageFormat).NotEmpty().NotNull();
        RuleFor(x => x.MessageStatus).NotEmpty().NotNull();
        RuleFor(x => x.EmailId).NotEmpty().NotNull();
        RuleFor(x => x.EmailSource).NotEmpty().NotNull();
        RuleFor(x => x.Subject).NotEmpty().NotNull();
    }
}
