/*
 * Letter record returned by the letters gateway. It holds the template, status, linked ids and
 * string variables, kept in a private dictionary that the Variables property exposes as one JSON
 * string.
 */
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;
using Peltatra.Enablement.Platform.Extensions;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Peltatra.Enablement.Business.Conversations.Models;

[GatewayModel("conversations", "letters")]
public class Letter : Entity<Letter>
{
  private IDictionary<string, string> variables = new Dictionary<string, string>();
  #region Public Properties
  [JsonConverter(typeof(CodeEnumerationJsonConverter<TemplateType>))]
  public TemplateType TemplateType { get; set; }

  [JsonConverter(typeof(CodeEnumerationJsonConverter<MessageStatus>))]
  public MessageStatus MessageStatus { get; set; }

  public Guid AddressId { get; set; }

  public Guid? RepId { get; set; }

  public Guid? TokenId { get; set; }
  public Guid? CustomerId { get; set; }

  public Guid? ReferralId { get; set; }

  public Guid? EncounterId { get; set; }

  public string Variables
  {
    get => variables.ToJson();
    // A null value resets to an empty dictionary, but the text null deserializes to null, which is
    // why the methods below guard against a null dictionary.
    set => variables = value == null
      ? new Dictionary<string, string>()
      : JsonSerializer.Deserialize<Dictionary<string, string>>(value);
  }

  public string VendorApiResponse { get; set; }
  public string TemporaryLink { get; set; }
  #endregion//Public Properties

  #region Public Methods
  public string GetVariable(string key)
  {
    if (variables == null)
    {
      return null;
    }

    // Returns null both for a missing key and for a key stored with a null value.
    return variables.ContainsKey(key)
      ? variables[key]
      : null;
  }

  public void AddVariable(string key, string value)
  {
    if (variables == null)
    {
      variables = new Dictionary<string, string>();
    }

    // Assigning through the indexer overwrites an existing key.
    variables[key] = value;
  }

  public void AddVariables(Dictionary<string, string> dictionary)
  {
    if (variables == null)
    {
      variables = new Dictionary<string, string>();
    }

    foreach (var item in dictionary)
    {
      // Add throws ArgumentException when a key is already present, unlike AddVariable. A null
      // dictionary argument throws on enumeration.
      variables.Add(item);
    }
  }
  #endregion//Public Methods
}
