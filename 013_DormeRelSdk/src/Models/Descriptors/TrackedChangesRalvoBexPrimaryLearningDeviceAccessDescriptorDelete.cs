using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete
    {
    }
}
