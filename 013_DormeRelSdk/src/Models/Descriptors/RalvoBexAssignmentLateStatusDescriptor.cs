using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssignmentLateStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssignmentLateStatusDescriptor
    {
    }
}
