/*
 * Exercises the FluentValidation validators for letter requests, e-mail messages and other models,
 * plus the IsPhoneNumber and IsEmailAddress string extensions. The letter tests show the two
 * sources of rules that LetterRequestValidator combines. The LetterPolicy decides whether the
 * context ids may be missing, and the template type lists which variables must be present.
 */
using FluentValidation;
using Peltatra.Enablement.Business.Conversations.Configuration;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Business.Conversations.Extensions;
using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Business.Conversations.Validators;

namespace Peltatra.Enablement.Business.Conversations.Tests;

public class ValidatorTests
{
    [Fact]
    public void LetterRequestNeedsItsContextIdsUnlessThePolicyAllowsThemMissing()
    {
        // Both ReferralUpdate variables are given, so any failures come from the context ids
        // alone. Guid.Empty for AddressId is reported just like the ids left unset.
        var request = new LetterRequest
        {
            AddressId = Guid.Empty,
            TemplateType = TemplateType.ReferralUpdate,
            Variables = { ["patientName"] = "Ada Lovelace", ["referralStatus"] = "Approved" }
        };

        // A default LetterPolicy has AllowMissingContextParts false, which makes this the strict
        // case.
        var strict = new LetterRequestValidator(new LetterPolicy()).Validate(request);
        var lenient = new LetterRequestValidator(new LetterPolicy { AllowMissingContextParts = true }).Validate(request);

        // Assert.Equal compares sequences in order, so this also pins the order in which the
        // validator reports the five ids.
        Assert.Equal(["AddressId", "CustomerId", "EncounterId", "ReferralId", "RepId"], strict.Errors.Select(error => error.PropertyName));
        Assert.True(lenient.IsValid);
    }

    [Fact]
    public void LetterRequestLackingARequiredVariableOfItsTemplateFailsWithTheVariablesName()
    {
        // ReferralNotice requires patientName and referralDate, and notes is optional. Only the
        // missing date fails, and the message names it by the variable's Name, "Referral Date",
        // not its code.
        var request = new LetterRequest { TemplateType = TemplateType.ReferralNotice, Variables = { ["patientName"] = "Ada Lovelace" } };

        var result = new LetterRequestValidator(new LetterPolicy { AllowMissingContextParts = true }).Validate(request);

        Assert.Equal(["Referral Date must not be empty."], result.Errors.Select(error => error.ErrorMessage));
    }

    [Fact]
    public void InternalEmailMessageNeedsAnAddressInToCcOrBcc()
    {
        // The lone To address is blank, so the message still counts as having no recipient, and
        // the failures are reported under Cc and Bcc. Adding one Bcc address is enough to pass.
        var message = new InternalEmailMessage { Body = "Referral updated", MessageFormat = MessageFormat.Text, Notification = "ReferralUpdated", ToEmailAddresses = [" "] };
        var validator = new InternalEmailMessageValidator();

        Assert.Equal(["CopyEmailAddresses", "BlindCopyEmailAddresses"], validator.Validate(message).Errors.Select(error => error.PropertyName));
        message.BlindCopyEmailAddresses = ["rep@example.com"];
        Assert.True(validator.Validate(message).IsValid);
    }

    [Fact]
    public void OtherValidatorsPassAFilledModelAndFailAnEmptyOne()
    {
        // The fields each model fills here are enough for its validator to pass. The same type
        // built by its parameterless constructor, with every property at its default, must fail.
        var filledModels = new (IValidator Validator, object Model)[]
        {
            (new AddressValidator(), new Address { AddressType = AddressType.Home, AddressStatus = AddressStatus.Active, Line1 = "1 Main St", City = "Springfield", State = "IL", ZipCode = "62701" }),
            (new DoNotContactValidator(), new DoNotContact { DoNotContactType = DoNotContactType.Phone }),
            (new EmailValidator(), new Email { Address = "rep@example.com" }),
            (new ExternalEmailMessageValidator(), new ExternalEmailMessage { Body = "Hello", MessageFormat = MessageFormat.Text, MessageStatus = MessageStatus.Queued, EmailId = Guid.NewGuid(), EmailSource = EmailSource.Rep, Subject = "Referral" }),
            (new FaxRequestValidator(), new FaxRequest { FaxDestination = FaxDestination.General }),
            (new FormRequestValidator(), new FormRequest { FormTemplateType = FormTemplateType.Ob, RepId = Guid.NewGuid(), ReferralId = Guid.NewGuid() }),
            (new PhoneValidator(), new Phone { PhoneType = PhoneType.Mobile, PhoneStatus = PhoneStatus.Active, Number = "2025550143" }),
            (new TextMessageValidator(), new TextMessage { PhoneId = Guid.NewGuid(), Body = "Hello", MessageFormat = MessageFormat.Text, MessageStatus = MessageStatus.Queued })
        };

        foreach (var (validator, model) in filledModels)
        {
            // ValidationContext<object> lets one loop pass models of different types through the
            // non-generic IValidator. The type name labels which model broke an assertion.
            Assert.True(validator.Validate(new ValidationContext<object>(model)).IsValid, model.GetType().Name);
            Assert.False(validator.Validate(new ValidationContext<object>(Activator.CreateInstance(model.GetType()))).IsValid, model.GetType().Name);
        }
    }

    [Fact]
    public void StringsAreToldPhoneNumbersAndEmailAddresses()
    {
        // Each extension gets one match and near misses: a seven-digit local number, a number with
        // a trailing "-99", and an address whose domain has no dot.
        Assert.True("(202) 555-0143".IsPhoneNumber());
        Assert.False("555-0143".IsPhoneNumber());
        Assert.False("2025550143-99".IsPhoneNumber());
        Assert.True("rep@example.com".IsEmailAddress());
        Assert.False("rep@example".IsEmailAddress());
    }
}
