using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexXFinanceReportingTagDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexXFinanceReportingTagDescriptor
    {
    }
}
