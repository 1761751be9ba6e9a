/*
 * Searches phone records by posting a PhoneSearch as camelCase JSON to phones/search and reading
 * the reply as an array of Phone. It uses the adapter's existing RestClient without rebuilding it.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Gateways;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;
internal class PhoneGateway: IPhoneGateway
{
  #region Private Properties

  private readonly IGateway<Phone> gateway;
  private readonly JsonSerializerOptions jsonSerializerOptions = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

  #endregion//Private Properties

  #region Public Methods
  public PhoneGateway(IGateway<Phone> gateway)
  {
    this.gateway = gateway;
  }
  public async Task<Phone[]> SearchAsync(PhoneSearch request)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();

    var uri = new Uri(adapter.RestClient.BaseAddress, "phones/search");
    var content = JsonContent.Create(request, options: jsonSerializerOptions);
    var response = await adapter.RestClient.PostAsync(uri, content);
    // Throws HttpRequestException on any non-success status. A body holding JSON null makes the
    // result null, not an empty array.
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Phone[]>(json, jsonSerializerOptions);

    return result;
  } 
  #endregion//Public Methods
}
