/*
 * Adds card expiry, security code and owner-name string properties to a nested partial class, each
 * mapped by Newtonsoft.Json to a JSON key spelled like the property.
 */
using Newtonsoft.Json;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        private partial class CreateTokenClass
        {
            /// <summary>
            /// Month and year are strings, so the serializer writes whatever text is assigned, such
            /// as a leading zero, without converting it to a number.
            /// </summary>
            [JsonProperty("card_exp_month")]
            public string card_exp_month { get; set; }

            [JsonProperty("card_exp_year")]
            public string card_exp_year { get; set; }

            [JsonProperty("csc")]
            public string csc { get; set; }

            [JsonProperty("card_owner_name")]
            public string card_owner_name { get; set; }
        }
    }
}
