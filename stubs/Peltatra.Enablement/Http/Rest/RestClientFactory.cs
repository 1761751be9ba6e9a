// Stand-in for the maker's Peltatra.Enablement.Http package: IRestClientFactory.
namespace Peltatra.Enablement.Http.Rest;

/// <summary>
/// Makes the rest clients of the gateways.
/// </summary>
public interface IRestClientFactory
{
    HttpClient Create(Uri baseAddress);
}

public class RestClientFactory : IRestClientFactory
{
    private readonly SocketsHttpHandler handler = new();

    public HttpClient Create(Uri baseAddress) => new(handler, disposeHandler: false) { BaseAddress = baseAddress };
}
