// Shim for Twilio 5 calls on the Twilio 8.2.0 package: usage records read by a CategoryEnum,
// with Count, Usage and Price as text. Twilio 8 takes the category as a string and gives Price
// as a number, so this type (global, so that it is found before the imported Twilio 8 one)
// hands the call to Twilio.Rest.Api.V2010.Account.Usage.RecordResource.Read.
using System;
using System.Collections.Generic;
using System.Globalization;
using Twilio.Clients;
using Twilio8Record = Twilio.Rest.Api.V2010.Account.Usage.RecordResource;

public class RecordResource
{
    /// <summary>The usage categories the code reads; each maps to Twilio's category name.</summary>
    public sealed class CategoryEnum
    {
        public static readonly CategoryEnum Calls = new CategoryEnum("calls");
        public static readonly CategoryEnum Sms = new CategoryEnum("sms");

        private readonly string value;

        private CategoryEnum(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }

    public string Count { get; private set; }
    public string Usage { get; private set; }
    public string Price { get; private set; }

    public static IEnumerable<RecordResource> Read(CategoryEnum category = null, DateTime? startDate = null,
        DateTime? endDate = null, bool? includeSubaccounts = null, long? pageSize = null, long? limit = null,
        ITwilioRestClient client = null)
    {
        var records = Twilio8Record.Read(category: category?.ToString(), startDate: startDate, endDate: endDate,
            includeSubaccounts: includeSubaccounts, pageSize: pageSize, limit: limit, client: client);
        foreach (var record in records)
        {
            yield return new RecordResource
            {
                Count = record.Count,
                Usage = record.Usage,
                Price = record.Price?.ToString(CultureInfo.InvariantCulture)
            };
        }
    }
}
