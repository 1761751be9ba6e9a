// Stand-in for the conversations REST service that the library's gateways call. It keeps what it is sent in memory,
// answers with the library's models, and searches the phones of a data file (phones.json beside it, or the file that
// --phones names). It listens where --urls says.
using System.Collections.Concurrent;
using System.Text.Json;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Business.Conversations.Models;

namespace ConversationsService;

public static class Program
{
    public static void Main(string[] args) => Create(args).Run();

    /// <summary>
    /// The service, with the settings that the arguments give.
    /// </summary>
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var faxes = new ConcurrentDictionary<Guid, Fax>();
        var phonesFile = app.Configuration["phones"] ?? Path.Combine(AppContext.BaseDirectory, "phones.json");
        var phones = JsonSerializer.Deserialize<Phone[]>(File.ReadAllText(phonesFile), JsonSerializerOptions.Web);

        Fax Record(Fax fax)
        {
            fax.Id = Guid.NewGuid();
            fax.MessageStatus = MessageStatus.Queued;
            faxes[fax.Id.Value] = fax;
            return fax;
        }

        IResult Resend(Guid? id) => id is Guid key && faxes.TryGetValue(key, out var fax)
            ? Results.Ok(Record(JsonSerializer.Deserialize<Fax>(JsonSerializer.Serialize(fax))))
            : Results.NotFound();

        app.MapPost("faxes", (FaxRequest request) =>
        {
            var fax = new Fax
            {
                FaxDestination = request.FaxDestination,
                CoverPageType = request.CoverPageType,
                RepId = request.RepId,
                CustomerId = request.CustomerId,
                ReferralId = request.ReferralId,
                EncounterId = request.EncounterId,
                TokenId = request.TokenId,
                CustomPhoneNumber = request.CustomPhoneNumber,
                UserReferenceNotes = request.UserReferenceNotes
            };
            fax.AddVariables(request.Variables);
            return Record(fax);
        });
        app.MapPost("faxes/resend", (Fax fax) => Resend(fax.Id));
        app.MapPost("faxes/resend/{id}", (Guid id) => Resend(id));
        app.MapGet("customers/{id}/faxes", (Guid id) => faxes.Values.Where(fax => fax.CustomerId == id));
        app.MapGet("reps/{id}/faxes", (Guid id) => faxes.Values.Where(fax => fax.RepId == id));
        app.MapGet("referrals/{id}/faxes", (Guid id) => faxes.Values.Where(fax => fax.ReferralId == id));

        app.MapPost("letters", (LetterRequest request) =>
        {
            var letter = new Letter
            {
                Id = Guid.NewGuid(),
                MessageStatus = MessageStatus.Queued,
                TemplateType = request.TemplateType,
                AddressId = request.AddressId.GetValueOrDefault(),
                RepId = request.RepId,
                TokenId = request.TokenId,
                CustomerId = request.CustomerId,
                ReferralId = request.ReferralId,
                EncounterId = request.EncounterId
            };
            letter.AddVariables(request.Variables);
            return letter;
        });

        app.MapPost("forms", (FormRequest request) => new Form
        {
            Id = Guid.NewGuid(),
            FormTemplateType = request.FormTemplateType,
            RepId = request.RepId,
            ReferralId = request.ReferralId
        });

        app.MapPost("phones/search", (PhoneSearch search) =>
        {
            var digits = string.Concat(search.Number.Where(char.IsDigit));
            return phones.Where(phone => phone.Number.Contains(digits));
        });

        return app;
    }
}
