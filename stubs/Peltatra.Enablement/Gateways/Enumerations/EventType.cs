// Stand-in for the maker's Peltatra.Enablement.Gateways package: EventType.
namespace Peltatra.Enablement.Gateways.Enumerations;

/// <summary>
/// What happened to the model that a message tells of.
/// </summary>
public enum EventType
{
    Created,
    Updated,
    Deleted
}
