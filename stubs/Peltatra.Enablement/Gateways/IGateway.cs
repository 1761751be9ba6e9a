// Stand-in for the maker's Peltatra.Enablement.Gateways package: IGateway<T> and IGatewayAdapter<T>.
using Peltatra.Enablement.Gateways.Factories;

namespace Peltatra.Enablement.Gateways;

/// <summary>
/// The way to the service that serves the model <typeparamref name="T"/>.
/// </summary>
public interface IGateway<T>
{
    Task<IGatewayAdapter<T>> GetGatewayAdapterAsync();
}

/// <summary>
/// The service's base address, and a rest client for it.
/// </summary>
public interface IGatewayAdapter<T>
{
    Uri BaseAddress { get; }

    HttpClient RestClient { get; set; }
}

internal class Gateway<T> : IGateway<T>
{
    private readonly GatewayAdapterFactory gatewayAdapterFactory;

    public Gateway(GatewayAdapterFactory gatewayAdapterFactory)
    {
        this.gatewayAdapterFactory = gatewayAdapterFactory;
    }

    public Task<IGatewayAdapter<T>> GetGatewayAdapterAsync() => gatewayAdapterFactory.CreateAsync<T>();
}
