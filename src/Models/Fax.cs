using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;
using Peltatra.Enablement.Platform.Extensions;

namespace Peltatra.Enablement.Business.Conversations.Models;

/// <summary>
/// Represents a fax.
/// </summary>
[GatewayModel("conversations", "faxes")]
public class Fax : Entity<Fax>
{
    /// <summary>
    /// Gets or sets the fax destination that determines routing; Manual, SharedServices(OA Late Autho), General(Everything else)
    /// </summary>
    /// <value>
    /// The fax destination.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<FaxDestination>))]
    public FaxDestination FaxDestination { get; set; }

    /// <summary>
    /// Gets or sets the cover page type.  This could be auto generated, blank, or manually added.
    /// </summary>
    /// <value>
    /// The cover page type.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<CoverPageType>))]
    public CoverPageType CoverPageType { get; set; }

    /// <summary>
    /// Gets or sets the message status.
    /// </summary>
    /// <value>
    /// The message status.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<MessageStatus>))]
    public MessageStatus MessageStatus { get; set; }

    /// <summary>
    /// Gets or sets the rep identifier.
    /// </summary>
    /// <value>
    /// The rep identifier.
    /// </value>
    public Guid RepId { get; set; }

    /// <summary>
    /// Gets or sets the customer identifier.
    /// </summary>
    /// <value>
    /// The customer identifier.
    /// </value>
    public Guid CustomerId { get; set; }

    /// <summary>
    /// Gets or sets the referral identifier.
    /// </summary>
    /// <value>
    /// The referral identifier.
    /// </value>
    public Guid ReferralId { get; set; }

    /// <summary>
    /// Gets or sets the encounter identifier.
    /// </summary>
    /// <value>
    /// The encounter identifier.
    /// </value>
    public Guid? EncounterId { get; set; }

    /// <summary>
    /// Gets or sets the token identifier.
    /// </summary>
    /// <value>
    /// The token identifier.
    /// </value>
    public Guid? TokenId { get; set; }

    /// <summary>
    /// Gets or sets the custom phone number, because we do not have a place for shared services phone number. This value will be stored as it was given
    /// </summary>
    /// <value>
    /// The custom phone number.
    /// </value>
    public string CustomPhoneNumber { get; set; }

    /// <summary>
    /// Gets or sets the message identifier.
    /// </summary>
    /// <value>
    /// The message identifier.
    /// </value>
    public string MessageId { get; set; }

    /// <summary>
    /// Gets or sets the variables.
    /// </summary>
    /// <value>
    /// The variables.
    /// </value>
    public string Variables
    {
        // Serialized on every read, so the returned string is a snapshot; editing it does not
        // change the stored variables.
        get => variables.ToJson();
        // Assigning replaces every existing entry. Null resets to an empty dictionary. Otherwise
        // the value must be a JSON object with string values, or JsonSerializer throws. The
        // literal text "null" deserializes to a null dictionary.
        set => variables = value == null ? new Dictionary<string, string>() : JsonSerializer.Deserialize<Dictionary<string, string>>(value);
    }

    /// <summary>
    /// Starts empty so Variables can be read before anything is assigned.
    /// </summary>
    private IDictionary<string, string> variables = new Dictionary<string, string>();

    /// <summary>
    /// Adds the variables.
    /// </summary>
    /// <param name="dictionary">The dictionary.</param>
    public void AddVariables(Dictionary<string, string> dictionary)
    {
        // Needed because assigning the JSON text "null" through Variables leaves this field null.
        if (variables == null)
            variables = new Dictionary<string, string>();

        // A null dictionary argument throws here; an empty one adds nothing.
        foreach (var keyValuePair in dictionary)
        {
            // Dictionary.Add throws on a key already present, so a repeated variable name fails
            // instead of overwriting the earlier value.
            variables.Add(keyValuePair);    
        }
    }

    /// <summary>
    /// Gets or sets the vendor response if the fax is still being processed.
    /// </summary>
    /// <value>
    /// The response.
    /// </value>
    public string VendorApiResponse { get; set; }
    public string TemporaryLink { get; set; }
    public string FaxReceiptResponse { get; set; }
    public string UserReferenceNotes { get; set; }
}

/// <summary>
/// The request shape for a fax. Variables is a real dictionary here rather than a JSON string. It
/// has no gateway model attribute and no status, message id or vendor response fields. Those exist
/// only on Fax.
/// </summary>
public class FaxRequest: Entity<FaxRequest>
{
    /// <summary>
    /// Gets or sets the fax destination that determines routing; Manual, SharedServices(OA Late Autho), General(Everything else)
    /// </summary>
    /// <value>
    /// The fax destination.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<FaxDestination>))]
    public FaxDestination FaxDestination { get; set; }

    /// <summary>
    /// Gets or sets the cover page type.  This could be auto generated, blank, or manually added.
    /// </summary>
    /// <value>
    /// The cover page type.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<CoverPageType>))]
    public CoverPageType CoverPageType { get; set; }

    /// <summary>
    /// Gets or sets the rep identifier.
    /// </summary>
    /// <value>
    /// The rep identifier.
    /// </value>
    public Guid RepId { get; set; }

    /// <summary>
    /// Gets or sets the customer identifier.
    /// </summary>
    /// <value>
    /// The customer identifier.
    /// </value>
    public Guid CustomerId { get; set; }

    /// <summary>
    /// Gets or sets the referral identifier.
    /// </summary>
    /// <value>
    /// The referral identifier.
    /// </value>
    public Guid ReferralId { get; set; }

    /// <summary>
    /// Gets or sets the encounter identifier.
    /// </summary>
    /// <value>
    /// The encounter identifier.
    /// </value>
    public Guid? EncounterId { get; set; }

    /// <summary>
    /// Gets or sets the custom phone number, because we do not have a place for shared services phone number. This value will be stored as it was given
    /// </summary>
    /// <value>
    /// The custom phone number.
    /// </value>
    public string CustomPhoneNumber { get; set; }

    /// <summary>
    /// Gets or sets the variables.
    /// </summary>
    /// <value>
    /// The variables.
    /// </value>
    public Dictionary<string, string> Variables { get; set; } = new();

    /// <summary>
    /// Gets or sets the token identifier.
    /// </summary>
    /// <value>
    /// The token identifier.
    /// </value>
    public Guid? TokenId { get; set; }
    public bool IsPreview { get; set; }
    public int? PageCount { get; set; }
    public bool IsTestClickSend { get; set; }
    public bool IsTestDocumo { get; set; }
    public string UserReferenceNotes { get; set; }
}
