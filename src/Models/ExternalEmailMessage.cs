using Peltatra.Enablement.Gateways.Attributes;

namespace Peltatra.Enablement.Business.Conversations.Models;

[GatewayModel("conversations", "externalEmailMessages")]
public class ExternalEmailMessage : EmailMessage<ExternalEmailMessage>
{
    /// <summary>
    /// This override touches only the blind-copy list and does not call the base method, so other
    /// lists keep any repeats.
    /// </summary>
    public override void RemoveDuplicateRecipients()
    {
        BlindCopyEmailAddresses = Distinct(BlindCopyEmailAddresses);
    }

    /// <summary>
    /// Gets or sets the email subject.
    /// </summary>
    /// <value>
    /// The email subject.
    /// </value>
    public string Subject { get; set; }
}
