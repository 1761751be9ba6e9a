/*
 * Request body that LettersGateway posts to the letters endpoint. It names the template, the
 * related ids and the template variables.
 */
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Peltatra.Enablement.Business.Conversations.Models;

[GatewayModel("conversations", "letters")]
public class LetterRequest : Entity<LetterRequest>
{
  #region Public Properties

  public Guid? RepId { get; set; }
  public Guid? AddressId { get; set; }
  public Guid? CustomerId { get; set; }
  public Guid? ReferralId { get; set; }
  public Guid? EncounterId { get; set; }
  public Guid? TokenId { get; set; }

  [JsonConverter(typeof(CodeEnumerationJsonConverter<TemplateType>))]
  public TemplateType TemplateType { get; set; }
  public bool IsPreview { get; set; }
  /// <summary>
  /// Starts empty, so callers can add entries at once. Being a dictionary, it serializes as a JSON
  /// object, not as the JSON string that Letter.Variables uses.
  /// </summary>
  public Dictionary<string, string> Variables { get; set; } = new Dictionary<string, string>(); 
  #endregion//Public Properties
}
