using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Gateways;
using Peltatra.Enablement.Gateways.Extensions;
using Peltatra.Enablement.Gateways.Factories;
using Peltatra.Enablement.Http.Rest;
using Peltatra.Enablement.Identity.Factories;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

/// <summary>
/// Each call fetches the adapter from the injected gateway and sends or reads JSON. Any non-success
/// status throws HttpRequestException before the body is read.
/// </summary>
internal class FaxGateway: IFaxGateway
{
  #region Private Properties

  private readonly IGateway<Fax> gateway;
  private readonly IRestClientFactory restClientFactory;
  private readonly ITokenFactory tokenFactory;
  /// <summary>
  /// camelCase applies both ways: Number is written as "number". Name matching stays
  /// case-sensitive, so responses must use camelCase names too.
  /// </summary>
  private readonly JsonSerializerOptions jsonSerializerOptions = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

  public FaxGateway(IGateway<Fax> gateway, IRestClientFactory restClientFactory, ITokenFactory tokenFactory)
  {
    this.gateway = gateway;
    this.restClientFactory = restClientFactory;
    this.tokenFactory = tokenFactory;
  }


  #endregion//Private Properties

  #region Public Methods
  public async Task<Fax> SendAsync(FaxRequest request)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    // Send and resend swap in a client built by the factory from the token factory and 180. The
    // other calls use the adapter's client as it is.
    adapter.RestClient = await restClientFactory.CreatePeltatraRestClientAsync<IGateway<Fax>>(tokenFactory, adapter.BaseAddress, 180);


    // The path resolves against BaseAddress. A base ending in /api/v1/ gives /api/v1/faxes, but
    // /api/v1 without the trailing slash gives /api/faxes.
    var uri = new Uri(adapter.RestClient.BaseAddress, "faxes");
    var content = JsonContent.Create(request, options: jsonSerializerOptions);
    var response = await adapter.RestClient.PostAsync(uri, content);
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    // A literal JSON null body deserializes to null, which is returned as is.
    var result = JsonSerializer.Deserialize<Fax>(json, jsonSerializerOptions);

    return result;
  }

  public async Task<Fax> ResendFaxAsync(Fax fax)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    adapter.RestClient = await restClientFactory.CreatePeltatraRestClientAsync<IGateway<Fax>>(tokenFactory, adapter.BaseAddress, 180);


    var uri = new Uri(adapter.RestClient.BaseAddress, "faxes/resend");
    var content = JsonContent.Create(fax, options: jsonSerializerOptions);
    var response = await adapter.RestClient.PostAsync(uri, content);
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Fax>(json, jsonSerializerOptions);

    return result;
  }

  public async Task<Fax> ResendFaxByIdAsync(Guid? faxId)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    // A null faxId leaves the segment empty, giving faxes/resend/. A Guid prints in hyphenated
    // lowercase form.
    var uri = new Uri(adapter.RestClient.BaseAddress, $"faxes/resend/{faxId}");
    // No request body is sent; the fax is identified only by the path.
    var response = await adapter.RestClient.PostAsync(uri, null);
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Fax>(json, jsonSerializerOptions);

    return result;
  }
  /// <summary>
  /// Retrieve a list of Fax attachments that have been sent for a customer.
  /// </summary>
  /// <param name="customerId">Unique identifier of a customer. Must map to Identity.Customer.Id </param>
  /// <returns>list of Fax attachments that have been sent for a customer.</returns>
  public async Task<Fax[]> ListByCustomerIdAsync(Guid? customerId)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    // A null customerId gives customers//faxes.
    var uri = new Uri(adapter.RestClient.BaseAddress, $"customers/{customerId}/faxes");
    var response = await adapter.RestClient.GetAsync(uri);
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Fax[]>(json, jsonSerializerOptions);

    return result;
  }

  /// <summary>
  /// Retrieve a list of Fax attachments that have been sent for a rep.
  /// </summary>
  /// <param name="repId">Unique identifier of a rep. Must map to Identity.Rep.Id </param>
  /// <returns>list of Fax attachments that have been sent for a rep.</returns>
  public async Task<Fax[]> ListByRepIdAsync(Guid? repId)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    var uri = new Uri(adapter.RestClient.BaseAddress, $"reps/{repId}/faxes");
    var response = await adapter.RestClient.GetAsync(uri);
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Fax[]>(json, jsonSerializerOptions);

    return result;
  }

  /// <summary>
  /// Retrieve a list of Fax attachments that have been sent for a referral.
  /// </summary>
  /// <param name="referralId">Unique identifier of a referral. Must map to Activities.Opportunity.Id </param>
  /// <returns>list of Fax attachments that have been sent for a referral.</returns>
  public async Task<Fax[]> ListByReferralIdAsync(Guid? referralId)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    var uri = new Uri(adapter.RestClient.BaseAddress, $"referrals/{referralId}/faxes");
    var response = await adapter.RestClient.GetAsync(uri);
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Fax[]>(json, jsonSerializerOptions);

    return result;

  }

  /// <summary>
  /// Retrieves the gateway adapter asynchronous.
  /// </summary>
  /// <returns></returns>
  public async Task<IGatewayAdapter<Fax>> GetGatewayAdapterAsync()
  {
    // Returns the same adapter the other methods use, without replacing its client.
    return await gateway.GetGatewayAdapterAsync();
  } 
  #endregion//Public Methods
}
