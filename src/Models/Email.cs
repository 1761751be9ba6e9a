using System.Text.Json.Serialization;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;

namespace Peltatra.Enablement.Business.Conversations.Models
{
    /// <summary>
    /// Represents an email address.
    /// </summary>
    [GatewayModel("conversations", "emails")]
    public class Email : Entity<Email>
    {
        /// <summary>
        /// Gets or sets the type of the e-mail.
        /// </summary>
        /// <value>
        /// The type of the e-mail.
        /// </value>
        [JsonConverter(typeof(CodeEnumerationJsonConverter<EmailType>))]
        public EmailType EmailType { get; set; }
        
        /// <summary>
        /// Gets or sets the email status.
        /// </summary>
        /// <value>
        /// The email status.
        /// </value>
        [JsonConverter(typeof(CodeEnumerationJsonConverter<EmailStatus>))]
        public EmailStatus EmailStatus { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        public string Address { get; set; }
    }
}
