using Peltatra.Enablement.Business.Conversations.Models;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

/// <summary>
/// FormsGateway throws on a non-success status, and a JSON null body returns null.
/// </summary>
public interface IFormsGateway
{
  /// <summary>
  /// Return a completed form with the data from the request.
  /// </summary>
  /// <param name="request">The Form request.</param>
  /// <returns></returns>
  Task<Form> GenerateAsync(FormRequest request);
}
