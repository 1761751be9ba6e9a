/*
 * Rejects a text message unless its phone identifier, body, format and status are all non-empty;
 * NotEmpty also rejects null and default values.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Validators;

public class TextMessageValidator : AbstractValidator<TextMessage>
{
    public TextMessageValidator()
    {
        RuleFor(x => x.PhoneId).NotEmpty().NotNull();
        RuleFor(x => x.Body).NotEmpty().NotNull();
        RuleFor(x => x.MessageFormat).NotEmpty().NotNull();
        RuleFor(x => x.MessageStatus).NotEmpty().NotNull();
    }
}
