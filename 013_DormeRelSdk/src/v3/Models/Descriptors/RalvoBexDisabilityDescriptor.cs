using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDisabilityDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisabilityDescriptor
    {
    }
}
