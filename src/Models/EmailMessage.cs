using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Converters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Peltatra.Enablement.Business.Conversations.Models;

/// <summary>
/// An e-mail message.
/// </summary>
public abstract class EmailMessage<T> : Message<T>
{
  #region Public Properties

  public Guid EmailId { get; set; }

  /// <summary>
  /// Read and written through the code enumeration converter, so the JSON carries the value's code.
  /// </summary>
  [JsonConverter(typeof(CodeEnumerationJsonConverter<EmailSource>))]
  public EmailSource EmailSource { get; set; }

  public string[] BlindCopyEmailAddresses { get; set; }
  #endregion//Public Properties

  #region Public Methods
  /// <summary>
  /// Leaves each recipient once in the message.
  /// </summary>
  public abstract void RemoveDuplicateRecipients();
  #endregion//Public Methods

  #region Protected Methods
  /// <summary>
  /// The addresses, each once regardless of case; a missing list counts as empty.
  /// </summary>
  protected static string[] Distinct(string[] addresses) =>
    (addresses ?? []).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();

  /// <summary>
  /// The addresses, each once regardless of case, less those among the recipients; a missing list counts as empty.
  /// </summary>
  protected static string[] DistinctAndExclude(string[] addresses, IEnumerable<string> recipients) =>
    (addresses ?? []).Except(recipients, StringComparer.OrdinalIgnoreCase).ToArray();
  #endregion//Protected Methods
}
