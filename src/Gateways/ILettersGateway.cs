using Peltatra.Enablement.Business.Conversations.Models;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

/// <summary>
/// LettersGateway builds a fresh client per send and throws on any non-success status.
/// </summary>
public interface ILettersGateway
{
  /// <summary>
  /// Send a Letter to a HealthPlan to alert them of a new referral or to update one. Letter will be mailed and a record of the letter attachement created on the server.
  /// </summary>
  /// <param name="request">The Letter request.</param>
  /// <returns></returns>
  Task<Letter> SendAsync(LetterRequest request);
}
