using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPopulationServedDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPopulationServedDescriptor
    {
    }
}
