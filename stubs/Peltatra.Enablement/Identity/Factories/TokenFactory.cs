// Stand-in for the maker's sign-in service (Peltatra.Enablement.Identity package): sign-in is not rebuilt,
// the TokenFactory only hands out a new opaque token for the rest clients to bear.
namespace Peltatra.Enablement.Identity.Factories;

public interface ITokenFactory
{
    Task<string> CreateTokenAsync();
}

public class TokenFactory : ITokenFactory
{
    public Task<string> CreateTokenAsync() => Task.FromResult(Guid.NewGuid().ToString("N"));
}
