using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSpecialEducationProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSpecialEducationProgramServiceDescriptor
    {
    }
}
