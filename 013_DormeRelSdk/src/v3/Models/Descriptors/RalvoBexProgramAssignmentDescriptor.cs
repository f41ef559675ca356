using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProgramAssignmentDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProgramAssignmentDescriptor
    {
    }
}
