using System;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;

namespace Peltatra.Enablement.Business.Conversations.Models
{
    /// <summary>
    /// Represents a do not contact resource.
    /// </summary>
    [GatewayModel("conversations", "doNotContacts")]
    public class DoNotContact : Entity<DoNotContact>
    {
        /// <summary>
        /// Gets or sets the identifier of the phone number.
        /// </summary>
        /// <value>
        /// The phone number identifier.
        /// </value>
        public Guid? PhoneId { get; set; }
        
        /// <summary>
        /// Gets or sets the identifier of the email address.
        /// </summary>
        /// <value>
        /// The email identifier.
        /// </value>
        public Guid? EmailId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the address.
        /// </summary>
        /// <value>
        /// The address identifier.
        /// </value>
        public Guid? AddressId { get; set; }

        /// <summary>
        /// Gets or sets the entry date.
        /// </summary>
        /// <value>
        /// The entry date.
        /// </value>
        public DateTimeOffset EntryDate { get; set; }

        /// <summary>
        /// Gets or sets the reason for the do not contact.
        /// </summary>
        /// <value>
        /// The do not contact reason.
        /// </value>
        public DoNotContactType DoNotContactType { get; set; }
    }
}
