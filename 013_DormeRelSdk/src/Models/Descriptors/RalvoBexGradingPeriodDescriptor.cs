using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexGradingPeriodDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexGradingPeriodDescriptor
    {
    }
}
