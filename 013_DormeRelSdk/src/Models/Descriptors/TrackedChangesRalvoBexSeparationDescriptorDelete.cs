using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSeparationDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSeparationDescriptorDelete
    {
    }
}
