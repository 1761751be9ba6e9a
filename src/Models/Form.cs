using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;

namespace Peltatra.Enablement.Business.Conversations.Models;

/// <summary>
/// Represents a form.
/// </summary>
[GatewayModel("conversations", "forms")]
public class Form : Entity<Form>
{
    /// <summary>
    /// Gets or sets the formtype.
    /// </summary>
    /// <value>
    /// The FormTemplateType.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<FormTemplateType>))]
    public FormTemplateType FormTemplateType { get; set; }

    /// <summary>
    /// Gets or sets the Token identifier.
    /// </summary>
    /// <value>
    /// The token identifier.
    /// </value>
    public Guid? TokenId { get; set; }

    /// <summary>
    /// Gets or sets the Rep identifier.
    /// </summary>
    /// <value>
    /// The rep identifier.
    /// </value>
    public Guid? RepId { get; set; }

    /// <summary>
    /// Gets or sets the referral identifier.
    /// </summary>
    /// <value>
    /// The referral identifier.
    /// </value>
    public Guid? ReferralId { get; set; }
    
    /// <summary>
    /// Gets or sets the TemporaryLink.
    /// </summary>
    /// <value>
    /// The TemporaryLink.
    /// </value>
    public string TemporaryLink { get; set; }
}

/// <summary>
/// Unlike Form, RepId and ReferralId are not nullable here, so an omitted value arrives as
/// Guid.Empty rather than null. There is no gateway model attribute, token or temporary link.
/// </summary>
public class FormRequest: Entity<FormRequest>
{
    /// <summary>
    /// Gets or sets the FormTemplateType.FormTemplateType that determines formtype; EDD,MATERNITY,OB,ONCOLOGY
    /// </summary>
    /// <value>
    /// The form template type.
    /// </value>
    [JsonConverter(typeof(CodeEnumerationJsonConverter<FormTemplateType>))]
    public FormTemplateType FormTemplateType { get; set; }

    /// <summary>
    /// Gets or sets the rep identifier.
    /// </summary>
    /// <value>
    /// The rep identifier.
    /// </value>
    public Guid RepId { get; set; }

    /// <summary>
    /// Gets or sets the referral identifier.
    /// </summary>
    /// <value>
    /// The referral identifier.
    /// </value>
    public Guid ReferralId { get; set; }
    
    /// <summary>
    /// Initialized empty so entries can be added without a null check, unless a caller assigns
    /// null.
    /// </summary>
    public Dictionary<string, string> Variables { get; set; } = new();
}
