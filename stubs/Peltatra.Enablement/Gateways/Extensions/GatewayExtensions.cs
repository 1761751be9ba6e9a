// Stand-in for the maker's Peltatra.Enablement.Gateways package: the Peltatra rest client, and the gateways' registration.
using System.Net.Http.Headers;
using Microsoft.Extensions.DependencyInjection;
using Peltatra.Enablement.Gateways.Factories;
using Peltatra.Enablement.Http.Rest;
using Peltatra.Enablement.Identity.Factories;

namespace Peltatra.Enablement.Gateways.Extensions;

public static class GatewayExtensions
{
    /// <summary>
    /// A rest client for the base address, with that timeout, that bears a token from the token factory.
    /// </summary>
    public static async Task<HttpClient> CreatePeltatraRestClientAsync<T>(this IRestClientFactory restClientFactory, ITokenFactory tokenFactory, Uri baseAddress, int timeoutSeconds)
    {
        var client = restClientFactory.Create(baseAddress);
        client.Timeout = TimeSpan.FromSeconds(timeoutSeconds);
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", await tokenFactory.CreateTokenAsync());
        return client;
    }

    /// <summary>
    /// Registers IGateway&lt;T&gt;, IRestClientFactory and ITokenFactory.
    /// </summary>
    /// <param name="services">The services.</param>
    /// <param name="serviceAddresses">The base address of each service, by the name that the models' [GatewayModel] give.</param>
    public static IServiceCollection AddPeltatraGateways(this IServiceCollection services, IDictionary<string, Uri> serviceAddresses) =>
        services.AddSingleton<IRestClientFactory, RestClientFactory>()
            .AddSingleton<ITokenFactory, TokenFactory>()
            .AddSingleton(provider => new GatewayAdapterFactory(serviceAddresses, provider.GetRequiredService<IRestClientFactory>()))
            .AddSingleton(typeof(IGateway<>), typeof(Gateway<>));
}
