using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProgramTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProgramTypeDescriptor
    {
    }
}
