using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete
    {
    }
}
