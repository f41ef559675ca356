using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange
    {
    }
}
