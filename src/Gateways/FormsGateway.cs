/*
 * Generates a form by posting a FormRequest as camelCase JSON to the forms endpoint and returning
 * the completed Form from the reply. The adapter comes from the injected IGateway<Form>, and its
 * existing RestClient is used as is.
 */
using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Gateways;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Peltatra.Enablement.Business.Conversations.Gateways;

internal class FormsGateway: IFormsGateway
{
  #region Private Properties

  private readonly IGateway<Form> gateway;
  private readonly JsonSerializerOptions jsonSerializerOptions = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

  public FormsGateway(IGateway<Form> gateway)
  {
    this.gateway = gateway;
  }
  #endregion//Private Properties
  #region Public Methods
  public async Task<Form> GenerateAsync(FormRequest request)
  {
    var adapter = await gateway.GetGatewayAdapterAsync();

    // The path is resolved against the client's base address, so a base address without a trailing
    // slash has its last segment replaced by forms.
    var uri = new Uri(adapter.RestClient.BaseAddress, "forms");
    var content = JsonContent.Create(request, options: jsonSerializerOptions);
    var response = await adapter.RestClient.PostAsync(uri, content);
    // Any non-success status throws HttpRequestException here, before the body is read.
    response.EnsureSuccessStatusCode();
    var json = await response.Content.ReadAsStringAsync();
    var result = JsonSerializer.Deserialize<Form>(json, jsonSerializerOptions);

    return result;
  } 
  #endregion//Public Methods
}
