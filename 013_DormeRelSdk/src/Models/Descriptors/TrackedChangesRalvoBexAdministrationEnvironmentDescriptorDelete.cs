using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete
    {
    }
}
