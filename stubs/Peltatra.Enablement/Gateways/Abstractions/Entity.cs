// Stand-in for the maker's Peltatra.Enablement.Gateways package: Entity<T>, the base of the gateway models.
namespace Peltatra.Enablement.Gateways.Abstractions;

/// <summary>
/// A model that the gateways send and receive, known by its Id.
/// </summary>
public abstract class Entity<T>
{
    public Guid? Id { get; set; }
}
