using Peltatra.Enablement.Business.Conversations.Gateways;
using Microsoft.Extensions.DependencyInjection;

namespace Peltatra.Enablement.Business.Conversations.Initialize;

/// <summary>
/// Each gateway is registered as a singleton, so one instance and one set of serializer options
/// serve every caller for the container's lifetime. Their dependencies are resolved once and held
/// for that whole lifetime.
/// </summary>
public static class Services
{
  #region Public Methods
  /// <summary>
  /// Adds Letter Gateway to the services.
  /// </summary>
  /// <param name="services">The services.</param>
  /// <returns></returns>
  public static IServiceCollection WithLettersGateway(this IServiceCollection services) =>   
    services.AddSingleton<ILettersGateway, LettersGateway>();

  /// <summary>
  /// Adds the fax gateway.
  /// </summary>
  /// <param name="services">The services.</param>
  /// <returns></returns>
  public static IServiceCollection WithFaxGateway(this IServiceCollection services) =>
    services.AddSingleton<IFaxGateway, FaxGateway>();

  /// <summary>
  /// Adds the Forms Gateway.
  /// </summary>
  /// <param name="services">The services.</param>
  /// <returns>IServiceCollection.</returns>
  public static IServiceCollection WithFormsGateway(this IServiceCollection services) => 
    services.AddSingleton<IFormsGateway, FormsGateway>();

  /// <summary>
  /// Adds the Phone Gateway.
  /// </summary>
  /// <param name="services">The services.</param>
  /// <returns>IServiceCollection.</returns>
  public static IServiceCollection WithPhoneGateway(this IServiceCollection services) => 
    services.AddSingleton<IPhoneGateway, PhoneGateway>();
  #endregion//Public Methods
}
