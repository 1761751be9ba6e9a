// Stand-in for the maker's Peltatra.Enablement.Gateways package: GatewayModelAttribute.
namespace Peltatra.Enablement.Gateways.Attributes;

/// <summary>
/// Names the service that serves a model, and the model's resource there.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class GatewayModelAttribute : Attribute
{
    public GatewayModelAttribute(string service, string resource)
    {
        Service = service;
        Resource = resource;
    }

    public string Service { get; }

    public string Resource { get; }
}
