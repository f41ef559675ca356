using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSeparationReasonDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSeparationReasonDescriptorDelete
    {
    }
}
