namespace Peltatra.Enablement.Business.Conversations.Configuration;

/// <summary>
/// What a letter request may leave out.
/// </summary>
public interface ILetterPolicy
{
    /// <summary>
    /// Gets whether a letter request may leave out its address, customer, encounter, referral and rep.
    /// </summary>
    bool AllowMissingContextParts { get; }
}

/// <summary>
/// The letter policy, as the caller's settings give it.
/// </summary>
public class LetterPolicy : ILetterPolicy
{
    public bool AllowMissingContextParts { get; set; }
}
