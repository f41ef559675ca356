using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCostRateDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCostRateDescriptor
    {
    }
}
