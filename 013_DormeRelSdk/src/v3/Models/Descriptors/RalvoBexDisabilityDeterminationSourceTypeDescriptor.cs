using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDisabilityDeterminationSourceTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisabilityDeterminationSourceTypeDescriptor
    {
    }
}
