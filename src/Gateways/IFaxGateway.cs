using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Gateways.Factories;
using System;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

/// <summary>
/// Resend by id and the list calls take nullable ids, and FaxGateway writes a null id into the path
/// as an empty segment. Resend by id sends no body, while ResendFaxAsync posts the whole fax. A
/// JSON null list response comes back as null, not an empty array.
/// </summary>
public interface IFaxGateway
{
  /// <summary>
  /// Send a Fax to a HealthPlan to alert them of a new referral or to update one. Fax will be faxed and a record of the fax attachement created on the server.
  /// </summary>
  /// <param name="request">The Fax request.</param>
  /// <returns></returns>
  Task<Fax> SendAsync(FaxRequest request);

  /// <summary>
  /// Resends the fax asynchronous.
  /// </summary>
  /// <param name="fax">The fax.</param>
  /// <returns></returns>
  Task<Fax> ResendFaxAsync(Fax fax);

  /// <summary>
  /// Resends the fax by identifier asynchronous.
  /// </summary>
  /// <param name="faxId">The fax identifier.</param>
  /// <returns></returns>
  Task<Fax> ResendFaxByIdAsync(Guid? faxId);

  /// <summary>
  /// Retrieve a list of Fax attachments that have been sent for a customer.
  /// </summary>
  /// <param name="customerId">Unique identifier of a customer. Must map to Identity.Customer.Id </param>
  /// <returns>list of Fax attachments that have been sent for a customer.</returns>
  Task<Fax[]> ListByCustomerIdAsync(Guid? customerId);

  /// <summary>
  /// Retrieve a list of Fax attachments that have been sent for a rep.
  /// </summary>
  /// <param name="repId">Unique identifier of a rep. Must map to Identity.Rep.Id </param>
  /// <returns>list of Fax attachments that have been sent for a rep.</returns>
  Task<Fax[]> ListByRepIdAsync(Guid? repId);

  /// <summary>
  /// Retrieve a list of Fax attachments that have been sent for a referral.
  /// </summary>
  /// <param name="referralId">Unique identifier of a referral. Must map to Activities.Opportunity.Id </param>
  /// <returns>list of Fax attachments that have been sent for a referral.</returns>
  Task<Fax[]> ListByReferralIdAsync(Guid? referralId);
}
