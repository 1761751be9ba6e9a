/*
 * Runs the ConversationsService program in-process on a loopback port and registers the gateways
 * against it as a caller would. It then checks each gateway's round trip: faxes sent, listed and
 * resent, a letter sent, a form generated and phones searched. xUnit shares one fixture across
 * every test in GatewayTests, so faxes that one test records stay in the service's memory for the
 * others. Each test therefore keys its checks on freshly generated ids.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Business.Conversations.Gateways;
using Peltatra.Enablement.Business.Conversations.Initialize;
using Peltatra.Enablement.Business.Conversations.Models;
using Peltatra.Enablement.Gateways.Extensions;

namespace Peltatra.Enablement.Business.Conversations.Tests;

/// <summary>
/// The stand-in conversations service on 127.0.0.1 and a free port, and the gateways registered as a caller registers them.
/// </summary>
public sealed class ConversationsServiceFixture : IAsyncLifetime
{
    private WebApplication service;

    public ServiceProvider Provider { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system pick a free port. The bound address is read back from
        // service.Urls only after StartAsync, which is why the provider is built after the start.
        service = ConversationsService.Program.Create(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default", "Warning"]);
        await service.StartAsync();
        // GatewayAdapterFactory looks up each model's base address in this dictionary by the
        // service name in its [GatewayModel]. A model naming a service absent from the dictionary
        // fails with KeyNotFoundException.
        Provider = new ServiceCollection()
            .AddPeltatraGateways(new Dictionary<string, Uri> { ["conversations"] = new(service.Urls.Single()) })
            .WithFaxGateway()
            .WithLettersGateway()
            .WithFormsGateway()
            .WithPhoneGateway()
            .BuildServiceProvider();
    }

    public async Task DisposeAsync()
    {
        await Provider.DisposeAsync();
        await service.DisposeAsync();
    }
}

public class GatewayTests(ConversationsServiceFixture fixture) : IClassFixture<ConversationsServiceFixture>
{
    private IFaxGateway Faxes => fixture.Provider.GetRequiredService<IFaxGateway>();

    /// <summary>
    /// Each call gives fresh rep, customer and referral ids. A list by any of them then finds only
    /// the fax made from this one request, whatever other tests have sent to the shared service.
    /// </summary>
    private static FaxRequest FaxRequest() => new()
    {
        FaxDestination = FaxDestination.General,
        CoverPageType = CoverPageType.Blank,
        RepId = Guid.NewGuid(),
        CustomerId = Guid.NewGuid(),
        ReferralId = Guid.NewGuid(),
        Variables = { ["patientName"] = "Ada Lovelace" }
    };

    [Fact]
    public async Task SendsAFax()
    {
        var request = FaxRequest();

        var fax = await Faxes.SendAsync(request);

        Assert.NotNull(fax.Id);
        Assert.Same(MessageStatus.Queued, fax.MessageStatus);
        Assert.Same(CoverPageType.Blank, fax.CoverPageType);
        Assert.Equal(request.CustomerId, fax.CustomerId);
        // Variables on the returned fax is a JSON string, so the request's dictionary comes back
        // serialized as one object.
        Assert.Equal("{\"patientName\":\"Ada Lovelace\"}", fax.Variables);
    }

    [Fact]
    public async Task ListsTheFaxesSentForACustomerARepAndAReferral()
    {
        var fax = await Faxes.SendAsync(FaxRequest());
        // A second fax with different ids shows that each list filters by its id rather than
        // returning everything recorded.
        await Faxes.SendAsync(FaxRequest());

        Assert.Equal([fax.Id], (await Faxes.ListByCustomerIdAsync(fax.CustomerId)).Select(sent => sent.Id));
        Assert.Equal([fax.Id], (await Faxes.ListByRepIdAsync(fax.RepId)).Select(sent => sent.Id));
        Assert.Equal([fax.Id], (await Faxes.ListByReferralIdAsync(fax.ReferralId)).Select(sent => sent.Id));
    }

    [Fact]
    public async Task ResendsAFaxAndOneByIdButNotAnUnknownOne()
    {
        var fax = await Faxes.SendAsync(FaxRequest());

        var resent = await Faxes.ResendFaxAsync(fax);
        var resentById = await Faxes.ResendFaxByIdAsync(fax.Id);

        // Resending records a copy under a new id, so the original, the copy by model and the copy
        // by id are three distinct faxes. All three share one customer, which is why the customer
        // list holds three.
        Assert.Equal(3, new[] { fax.Id, resent.Id, resentById.Id }.Distinct().Count());
        Assert.Equal(fax.Variables, resentById.Variables);
        Assert.Equal(3, (await Faxes.ListByCustomerIdAsync(fax.CustomerId)).Length);
        // The service answers 404 for an id it never recorded, and the test expects the gateway to
        // raise HttpRequestException for it.
        await Assert.ThrowsAsync<HttpRequestException>(() => Faxes.ResendFaxByIdAsync(Guid.NewGuid()));
    }

    [Fact]
    public async Task SendsALetter()
    {
        var request = new LetterRequest { TemplateType = TemplateType.ReferralNotice, CustomerId = Guid.NewGuid(), Variables = { ["patientName"] = "Ada Lovelace" } };

        var letter = await fixture.Provider.GetRequiredService<ILettersGateway>().SendAsync(request);

        Assert.NotNull(letter.Id);
        Assert.Same(TemplateType.ReferralNotice, letter.TemplateType);
        Assert.Equal(request.CustomerId, letter.CustomerId);
        Assert.Equal("Ada Lovelace", letter.GetVariable("patientName"));
    }

    [Fact]
    public async Task GeneratesAForm()
    {
        var request = new FormRequest { FormTemplateType = FormTemplateType.Maternity, RepId = Guid.NewGuid(), ReferralId = Guid.NewGuid() };

        var form = await fixture.Provider.GetRequiredService<IFormsGateway>().GenerateAsync(request);

        Assert.NotNull(form.Id);
        Assert.Same(FormTemplateType.Maternity, form.FormTemplateType);
        Assert.Equal(request.ReferralId, form.ReferralId);
    }

    [Fact]
    public async Task SearchesPhoneNumbers()
    {
        // The service keeps only the digits of the search, so "(202) 555" becomes "202555". The
        // result holds every phone in the data file whose number contains that run, in file order.
        var phones = await fixture.Provider.GetRequiredService<IPhoneGateway>().SearchAsync(new PhoneSearch { Number = "(202) 555" });

        Assert.Equal(["2025550143", "2025550178"], phones.Select(phone => phone.Number));
        // Assert.Same, not Equal, so the PhoneType read back from JSON must be the declared
        // PhoneType.Mobile instance itself.
        Assert.Same(PhoneType.Mobile, phones[0].PhoneType);
    }
}
