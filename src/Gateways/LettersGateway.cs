/*
 * Sends a letter by posting a LetterRequest as camelCase JSON to the letters endpoint and
 * returning the Letter the server sends back. Each send first replaces the adapter's REST client
 * with one built from the injected client and token factories.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Gateways;
using Peltatra.Enablement.Gateways.Extensions;
using Peltatra.Enablement.Http.Rest;
using Peltatra.Enablement.Identity.Factories;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

internal class LettersGateway : ILettersGateway
{
  #region Private Properties

  private readonly IGateway<Letter> gateway;
  private readonly IRestClientFactory restClientFactory;
  private readonly ITokenFactory tokenFactory;
  private readonly JsonSerializerOptions jsonSerializerOptions = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

  #endregion//Private Properties

  #region Public Methods
  public LettersGateway(IGateway<Letter> gateway, IRestClientFactory restClientFactory, ITokenFactory tokenFactory)
  {
    this.gateway = gateway;
    this.restClientFactory = restClientFactory;
    this.tokenFactory = tokenFactory;
  }

  public async Task<Letter> SendAsync(LetterRequest request)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();
    // This must run before the URI is built, because the URI is resolved against the new client's
    // BaseAddress. The adapter's own BaseAddress and the value 180 are passed to the factory.
    adapter.RestClient = await restClientFactory.CreatePeltatraRestClientAsync<IGateway<Letter>>(tokenFactory, adapter.BaseAddress, 180);

    var uri = new Uri(adapter.RestClient.BaseAddress, "letters");
    var content = JsonContent.Create(request, options: jsonSerializerOptions);
    var response = await adapter.RestClient.PostAsync(uri, content);
    // A non-success status throws HttpRequestException, so no Letter is deserialized from an error
    // body.
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync(); 
    var result = JsonSerializer.Deserialize<Letter>(json, jsonSerializerOptions);

    return result;
  }
  #endregion//Public Methods
}
