/*
 * Email message with explicit To and Copy address lists, an event type and a notification. It also
 * has a method that passes its recipient lists through the inherited Distinct helpers.
 */
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Enumerations;
using System.Collections.Generic;
using System.Linq;

namespace Peltatra.Enablement.Business.Conversations.Models;

[GatewayModel("conversations", "internalEmailMessages")]
public class InternalEmailMessage: EmailMessage<InternalEmailMessage>
{
  #region Public Properties

  public string[] ToEmailAddresses { get; set; }

  public string[] CopyEmailAddresses { get; set; }

  public EventType EventType { get; set; }

  public string Notification { get; set; }

  public string EnvironmentName { get; set; }

  #endregion//Public Properties

  #region Public Methods
  /// <summary>
  /// To is processed first, and its result is the exclusion list for Copy. The Copy result is then
  /// appended, so BlindCopy is checked against both lists.
  /// </summary>
  public override void RemoveDuplicateRecipients()
  {
    ToEmailAddresses = Distinct(ToEmailAddresses);
    var recipients = ToEmailAddresses.ToList();
    CopyEmailAddresses = DistinctAndExclude(CopyEmailAddresses, recipients);
    recipients.AddRange(CopyEmailAddresses);
    BlindCopyEmailAddresses = DistinctAndExclude(BlindCopyEmailAddresses, recipients);
  }
  #endregion//Public Methods
}
