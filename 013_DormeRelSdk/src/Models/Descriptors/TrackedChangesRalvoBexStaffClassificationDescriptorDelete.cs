using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexStaffClassificationDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexStaffClassificationDescriptorDelete
    {
    }
}
