using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete
    {
    }
}
