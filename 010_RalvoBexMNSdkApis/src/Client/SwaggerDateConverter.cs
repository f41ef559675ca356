using Newtonsoft.Json.Converters;

namespace RalvoBex.MN.Sdk.Client
{
    /// <summary>
    /// Formats and parses a date-only property ("yyyy-MM-dd").
    /// </summary>
    public class SwaggerDateConverter : IsoDateTimeConverter
    {
        public SwaggerDateConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
