using System.Collections.Generic;
using Peltatra.Enablement.Enumerations;

namespace Peltatra.Enablement.Business.Conversations.Enumerations;

/// <summary>
/// The template of a letter, with the variables that its letters fill in.
/// </summary>
public class TemplateType : CodeEnumeration
{
    /// <summary>
    /// A letter that tells a health plan of a new referral.
    /// </summary>
    public static readonly TemplateType ReferralNotice = new("REFERRAL_NOTICE", "Referral Notice",
        new TemplateVariable("Patient Name", "patientName", true),
        new TemplateVariable("Referral Date", "referralDate", true),
        new TemplateVariable("Notes", "notes", false));

    /// <summary>
    /// A letter that updates a health plan on a referral.
    /// </summary>
    public static readonly TemplateType ReferralUpdate = new("REFERRAL_UPDATE", "Referral Update",
        new TemplateVariable("Patient Name", "patientName", true),
        new TemplateVariable("Referral Status", "referralStatus", true));

    private TemplateType(string code, string name, params TemplateVariable[] variables) : base(code, name)
    {
        Variables = variables;
    }

    /// <summary>
    /// Gets the variables of the template.
    /// </summary>
    public IReadOnlyList<TemplateVariable> Variables { get; }
}

/// <summary>
/// A variable of a letter's template, that a letter request gives in its Variables under the variable's code.
/// </summary>
public class TemplateVariable
{
    public TemplateVariable(string name, string code, bool isRequired)
    {
        Name = name;
        Code = code;
        IsRequired = isRequired;
    }

    public string Name { get; }

    public string Code { get; }

    public bool IsRequired { get; }
}
