using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMediumOfInstructionDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMediumOfInstructionDescriptor
    {
    }
}
