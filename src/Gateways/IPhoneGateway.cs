using Peltatra.Enablement.Business.Conversations.Models;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

/// <summary>
/// The search is a POST, and a JSON null response returns null.
/// </summary>
public interface IPhoneGateway
{
  /// <summary>
  ///Search phone numbers.
  /// </summary>
  /// <param name="request">The request.</param>
  /// <returns></returns>
  Task<Phone[]> SearchAsync(PhoneSearch request);
}
