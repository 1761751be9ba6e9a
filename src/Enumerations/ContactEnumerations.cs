using Peltatra.Enablement.Enumerations;

namespace Peltatra.Enablement.Business.Conversations.Enumerations;

/// <summary>
/// The kind of a phone.
/// </summary>
public class PhoneType : CodeEnumeration
{
    public static readonly PhoneType Mobile = new("MOBILE", "Mobile");
    public static readonly PhoneType Home = new("HOME", "Home");

    private PhoneType(string code, string name) : base(code, name) { }
}

/// <summary>
/// Whether a phone is in use.
/// </summary>
public class PhoneStatus : CodeEnumeration
{
    public static readonly PhoneStatus Active = new("ACTIVE", "Active");
    public static readonly PhoneStatus Inactive = new("INACTIVE", "Inactive");

    private PhoneStatus(string code, string name) : base(code, name) { }
}

/// <summary>
/// The kind of an address.
/// </summary>
public class AddressType : CodeEnumeration
{
    public static readonly AddressType Home = new("HOME", "Home");
    public static readonly AddressType Mailing = new("MAILING", "Mailing");

    private AddressType(string code, string name) : base(code, name) { }
}

/// <summary>
/// Whether an address is in use.
/// </summary>
public class AddressStatus : CodeEnumeration
{
    public static readonly AddressStatus Active = new("ACTIVE", "Active");
    public static readonly AddressStatus Inactive = new("INACTIVE", "Inactive");

    private AddressStatus(string code, string name) : base(code, name) { }
}

/// <summary>
/// The kind of an e-mail address.
/// </summary>
public class EmailType : CodeEnumeration
{
    public static readonly EmailType Personal = new("PERSONAL", "Personal");
    public static readonly EmailType Work = new("WORK", "Work");

    private EmailType(string code, string name) : base(code, name) { }
}

/// <summary>
/// Whether an e-mail address is in use.
/// </summary>
public class EmailStatus : CodeEnumeration
{
    public static readonly EmailStatus Active = new("ACTIVE", "Active");
    public static readonly EmailStatus Inactive = new("INACTIVE", "Inactive");

    private EmailStatus(string code, string name) : base(code, name) { }
}

/// <summary>
/// The way that a do-not-contact entry forbids: by phone, e-mail or mail, as its PhoneId, EmailId or AddressId.
/// </summary>
public class DoNotContactType : CodeEnumeration
{
    public static readonly DoNotContactType Phone = new("PHONE", "Phone");
    public static readonly DoNotContactType Email = new("EMAIL", "Email");
    public static readonly DoNotContactType Mail = new("MAIL", "Mail");

    private DoNotContactType(string code, string name) : base(code, name) { }
}
