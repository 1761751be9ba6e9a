using Peltatra.Enablement.Enumerations;

namespace Peltatra.Enablement.Business.Conversations.Enumerations;

/// <summary>
/// The status of a message: a letter, fax, text or e-mail message.
/// </summary>
public class MessageStatus : CodeEnumeration
{
    public static readonly MessageStatus Queued = new("QUEUED", "Queued");
    public static readonly MessageStatus Sent = new("SENT", "Sent");

    private MessageStatus(string code, string name) : base(code, name) { }
}

/// <summary>
/// The format of a message's body.
/// </summary>
public class MessageFormat : CodeEnumeration
{
    public static readonly MessageFormat Text = new("TEXT", "Text");
    public static readonly MessageFormat Html = new("HTML", "Html");

    private MessageFormat(string code, string name) : base(code, name) { }
}

/// <summary>
/// Who an e-mail message comes from.
/// </summary>
public class EmailSource : CodeEnumeration
{
    public static readonly EmailSource Rep = new("REP", "Rep");
    public static readonly EmailSource System = new("SYSTEM", "System");

    private EmailSource(string code, string name) : base(code, name) { }
}
