using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAncestryEthnicOriginDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAncestryEthnicOriginDescriptor
    {
    }
}
