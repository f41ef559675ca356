using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexResidencyStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexResidencyStatusDescriptor
    {
    }
}
