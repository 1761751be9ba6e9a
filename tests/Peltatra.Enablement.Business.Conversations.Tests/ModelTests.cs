/*
 * Checks the models' own behavior without the service: how e-mail messages drop repeated
 * recipients, and how letters and faxes keep their variables as a JSON string.
 */
using Peltatra.Enablement.Business.Conversations.Models;

namespace Peltatra.Enablement.Business.Conversations.Tests;

public class ModelTests
{
    [Fact]
    public void InternalEmailMessageKeepsEachRecipientOnceAcrossToCcAndBcc()
    {
        var message = new InternalEmailMessage
        {
            ToEmailAddresses = ["a@example.com", "A@example.com"],
            CopyEmailAddresses = ["b@example.com", "a@EXAMPLE.com"],
            BlindCopyEmailAddresses = ["B@example.com", "c@example.com", "c@example.com", "A@example.com"]
        };

        // Traced with case ignored and the first spelling kept: To drops A@ as a repeat of a@. Cc
        // drops a@EXAMPLE, already in To, leaving b@. Bcc drops B@ and A@, already in Cc or To,
        // and the second c@, leaving c@.
        message.RemoveDuplicateRecipients();

        Assert.Equal(["a@example.com"], message.ToEmailAddresses);
        Assert.Equal(["b@example.com"], message.CopyEmailAddresses);
        Assert.Equal(["c@example.com"], message.BlindCopyEmailAddresses);
    }

    [Fact]
    public void ExternalEmailMessageKeepsEachBlindCopyRecipientOnce()
    {
        var message = new ExternalEmailMessage { BlindCopyEmailAddresses = ["a@example.com", "A@example.com", "b@example.com"] };
        var withoutRecipients = new ExternalEmailMessage();

        message.RemoveDuplicateRecipients();
        // A message whose Bcc list was never set ends with an empty array rather than null.
        withoutRecipients.RemoveDuplicateRecipients();

        Assert.Equal(["a@example.com", "b@example.com"], message.BlindCopyEmailAddresses);
        Assert.Empty(withoutRecipients.BlindCopyEmailAddresses);
    }

    [Fact]
    public void LetterVariablesAreAddedReadAndGivenAsJson()
    {
        var letter = new Letter();

        letter.AddVariable("patientName", "Ada");
        // Adding a variable under an existing key replaces its value, so only "Ada Lovelace"
        // remains.
        letter.AddVariable("patientName", "Ada Lovelace");
        letter.AddVariables(new() { ["referralDate"] = "2026-12-01" });

        Assert.Equal("Ada Lovelace", letter.GetVariable("patientName"));
        // A variable never added reads as null.
        Assert.Null(letter.GetVariable("notes"));
        Assert.Equal("{\"patientName\":\"Ada Lovelace\",\"referralDate\":\"2026-12-01\"}", letter.Variables);
    }

    [Fact]
    public void FaxVariablesAreReadFromJsonAddedAndGivenAsJson()
    {
        // Variables set as JSON are parsed before AddVariables merges into them, so the existing
        // patientName survives beside the new key.
        var fax = new Fax { Variables = "{\"patientName\":\"Ada Lovelace\"}" };

        fax.AddVariables(new() { ["referralDate"] = "2026-12-01" });

        Assert.Equal("{\"patientName\":\"Ada Lovelace\",\"referralDate\":\"2026-12-01\"}", fax.Variables);
    }
}
