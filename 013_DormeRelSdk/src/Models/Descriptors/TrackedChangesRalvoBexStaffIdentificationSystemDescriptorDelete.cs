using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete
    {
    }
}
