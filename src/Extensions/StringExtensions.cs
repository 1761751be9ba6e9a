using Peltatra.Enablement.Business.Conversations.Validators;

namespace Peltatra.Enablement.Business.Conversations.Extensions;

/// <summary>
/// Both methods only forward to the validators, so the matching rules live there; a null source is
/// passed to them unchanged.
/// </summary>
public static class StringExtensions
{
  #region Public Methods
  /// <summary>
  /// Checks if given string is a phone number
  /// </summary>
  /// <param name="source"></param>
  /// <returns>True when string matches phone number</returns>
  public static bool IsPhoneNumber(this string source) => PhoneNumberValidator.IsPhoneNumber(source);

  /// <summary>
  /// Checks if given string is an email address
  /// </summary>
  /// <param name="source"></param>
  /// <returns>True when string matches email address</returns>
  public static bool IsEmailAddress(this string source) => EmailAddressValidator.IsEmailAddress(source);
  #endregion//Public Methods
}
