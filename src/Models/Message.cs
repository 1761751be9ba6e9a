/*
 * Message<T> is an abstract entity base that holds a message's body with its format and status,
 * both of which serialize to JSON through the code-enumeration converter.
 */
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Converters;
using System.Text.Json.Serialization;

namespace Peltatra.Enablement.Business.Conversations.Models;

/// <summary>
/// A message: its body, in its format, and its status.
/// </summary>
public abstract class Message<T> : Entity<T>
{
  #region Public Properties

  public string Body { get; set; }

  [JsonConverter(typeof(CodeEnumerationJsonConverter<MessageFormat>))]
  public MessageFormat MessageFormat { get; set; }

  /// <summary>
  /// The private constructor of MessageStatus leaves Queued and Sent as its only values, so this
  /// property holds one of them or null.
  /// </summary>
  [JsonConverter(typeof(CodeEnumerationJsonConverter<MessageStatus>))]
  public MessageStatus MessageStatus { get; set; }
  #endregion//Public Properties
}
