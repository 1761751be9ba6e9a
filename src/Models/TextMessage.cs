/*
 * Message subtype that adds a non-nullable PhoneId to the inherited message fields.
 */
using Peltatra.Enablement.Gateways.Attributes;
using System;

namespace Peltatra.Enablement.Business.Conversations.Models;

[GatewayModel("conversations", "textMessages")]
public class TextMessage: Message<TextMessage>
{
  #region Public Properties

  public Guid PhoneId { get; set; }
  #endregion//Public Properties
}
