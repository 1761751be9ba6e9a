/*
 * Phone record returned by phone searches, with its number, extension, type and status.
 */
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;
using System.Text.Json.Serialization;

namespace Peltatra.Enablement.Business.Conversations.Models;

[GatewayModel("conversations", "phones")]
public class Phone : Entity<Phone>
{
  #region Public Properties
  /// <summary>
  /// Both enumerations are read and written through CodeEnumerationJsonConverter instead of the
  /// serializer's default enum handling.
  /// </summary>
  [JsonConverter(typeof(CodeEnumerationJsonConverter<PhoneType>))]
  public PhoneType PhoneType { get; set; }

  [JsonConverter(typeof(CodeEnumerationJsonConverter<PhoneStatus>))]
  public PhoneStatus PhoneStatus { get; set; }

  public string Number { get; set; }

  public string Extension { get; set; }
  #endregion//Public Properties
}
