using System;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;

namespace Peltatra.Enablement.Business.Conversations.Models;

/// <summary>
/// Shares the patient, phone, source, referral and encounter fields with Call but adds EntryDate
/// and CallCount instead of discharge, referral status and disposition. Both additions are
/// nullable, so an activity can arrive without a timestamp or count, and readers should not treat
/// null CallCount as zero.
/// </summary>
[GatewayModel("conversations", "callActivities")]
public class CallActivity : Entity<CallActivity>
{
    /// <summary>
    /// Gets or sets the client division.
    /// </summary>
    /// <value>
    /// The client division.
    /// </value>
    public string ClientDivision { get; set; }
    
    /// <summary>
    /// Gets or sets the patient's last name.
    /// </summary>
    /// <value>
    /// The patient's last name.
    /// </value>
    public string PatientLastName { get; set; }
    
    /// <summary>
    /// Gets or sets the patient's first name.
    /// </summary>
    /// <value>
    /// The patient's first name.
    /// </value>
    public string PatientFirstName { get; set; }

    /// <summary>
    /// Gets or sets the hospital account number.
    /// </summary>
    /// <value>
    /// The hospital account number.
    /// </value>
    public string HospitalAccountNumber { get; set; }

    /// <summary>
    /// Gets or sets the primary phone number.
    /// </summary>
    /// <value>
    /// The primary phone number.
    /// </value>
    public string PrimaryPhoneNumber { get; set; }

    /// <summary>
    /// Gets or sets the event source vendor.
    /// </summary>
    /// <value>
    /// The source of the event.
    /// </value>
    public string Source { get; set; }

    /// <summary>
    /// Gets or sets the referral identifier.
    /// </summary>
    /// <value>
    /// The referral identifier.
    /// </value>
    public Guid? ReferralId { get; set; }
    
    /// <summary>
    /// Gets or sets the encounter identifier.
    /// </summary>
    /// <value>
    /// The encounter identifier.
    /// </value>
    public Guid? EncounterId { get; set; }

    /// <summary>
    /// Gets or sets the entry date.
    /// </summary>
    /// <value>
    /// The entry date.
    /// </value>
    public DateTimeOffset? EntryDate { get; set; }

    /// <summary>
    /// Gets or sets the call count.
    /// </summary>
    /// <value>
    /// The call count.
    /// </value>
    public int? CallCount { get; set; }
}
