// Stand-in for the maker's Peltatra.Enablement.Gateways package: what builds the gateways' adapters.
using System.Reflection;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Http.Rest;

namespace Peltatra.Enablement.Gateways.Factories;

/// <summary>
/// Builds a model's gateway adapter: the base address of the service that the model's [GatewayModel] names,
/// taken from the service addresses given at registration, and a rest client for it.
/// </summary>
public class GatewayAdapterFactory
{
    private readonly IDictionary<string, Uri> serviceAddresses;
    private readonly IRestClientFactory restClientFactory;

    public GatewayAdapterFactory(IDictionary<string, Uri> serviceAddresses, IRestClientFactory restClientFactory)
    {
        this.serviceAddresses = serviceAddresses;
        this.restClientFactory = restClientFactory;
    }

    public Task<IGatewayAdapter<T>> CreateAsync<T>()
    {
        var baseAddress = serviceAddresses[typeof(T).GetCustomAttribute<GatewayModelAttribute>().Service];
        IGatewayAdapter<T> adapter = new GatewayAdapter<T> { BaseAddress = baseAddress, RestClient = restClientFactory.Create(baseAddress) };
        return Task.FromResult(adapter);
    }

    private sealed class GatewayAdapter<T> : IGatewayAdapter<T>
    {
        public Uri BaseAddress { get; init; }

        public HttpClient RestClient { get; set; }
    }
}
