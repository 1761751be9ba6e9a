using System.Text.Json.Serialization;
using Peltatra.Enablement.Business.Conversations.Enumerations;
using Peltatra.Enablement.Gateways.Abstractions;
using Peltatra.Enablement.Gateways.Attributes;
using Peltatra.Enablement.Gateways.Converters;

namespace Peltatra.Enablement.Business.Conversations.Models
{
    /// <summary>
    /// Represents an address.
    /// </summary>
    [GatewayModel("conversations", "addresses")]
    public class Address : Entity<Address>
    {
        /// <summary>
        /// Gets or sets the type of the address by code.
        /// </summary>
        /// <value>
        /// The type of the address.
        /// </value>
        [JsonConverter(typeof(CodeEnumerationJsonConverter<AddressType>))]
        public AddressType AddressType { get; set; }

        /// <summary>
        /// Gets or sets the address status by code.
        /// </summary>
        /// <value>
        /// The address status.
        /// </value>
        [JsonConverter(typeof(CodeEnumerationJsonConverter<AddressStatus>))]
        public AddressStatus AddressStatus { get; set; }

        /// <summary>
        /// Gets or sets the zip code.
        /// </summary>
        /// <value>
        /// The zip code.
        /// </value>
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets the first line of the address.
        /// </summary>
        /// <value>
        /// The first line of the address.
        /// </value>
        public string Line1 { get; set; }

        /// <summary>
        /// Gets or sets the second line of the address.
        /// </summary>
        /// <value>
        /// The second line of the address.
        /// </value>
        public string Line2 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public string State { get; set; }
    }
}
