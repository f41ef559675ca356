using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete
    {
    }
}
