// Shim for Twilio 5 calls on the Twilio 8.2.0 package: the Lookups phone number fetched with a
// PhoneNumber, with Carrier as a string dictionary. Twilio 8 takes the number as a string and
// gives Carrier as a JSON object, so this type (global, so that it is found before the imported
// Twilio 8 one) hands the call to Twilio.Rest.Lookups.V1.PhoneNumberResource.Fetch.
using System.Collections.Generic;
using Newtonsoft.Json;
using Twilio.Clients;
using Twilio8PhoneNumber = Twilio.Rest.Lookups.V1.PhoneNumberResource;

public class PhoneNumberResource
{
    public string NationalFormat { get; private set; }
    public Dictionary<string, string> Carrier { get; private set; }

    public static PhoneNumberResource Fetch(Twilio.Types.PhoneNumber pathPhoneNumber, string countryCode = null,
        List<string> type = null, List<string> addOns = null, Dictionary<string, object> addOnsData = null,
        ITwilioRestClient client = null)
    {
        var found = Twilio8PhoneNumber.Fetch(pathPhoneNumber?.ToString(), countryCode, type, addOns, addOnsData, client);
        return new PhoneNumberResource
        {
            NationalFormat = found.NationalFormat,
            Carrier = ToDictionary(found.Carrier)
        };
    }

    // Twilio 8 keeps the JSON object as it came; its values are turned into text, a JSON null stays null.
    private static Dictionary<string, string> ToDictionary(object json)
    {
        if (json == null)
        {
            return null;
        }
        var values = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(json));
        var result = new Dictionary<string, string>();
        foreach (var pair in values)
        {
            result[pair.Key] = pair.Value?.ToString();
        }
        return result;
    }
}
