/*
 * Request body that PhoneGateway.SearchAsync posts, carrying only a Number.
 */
using Peltatra.Enablement.Business.Conversations.Validators;
using FluentValidation;

namespace Peltatra.Enablement.Business.Conversations.Models;

public class PhoneSearch 
{
  #region Public Properties
  public string Number { get; set; }
  #endregion//Public Properties
}
