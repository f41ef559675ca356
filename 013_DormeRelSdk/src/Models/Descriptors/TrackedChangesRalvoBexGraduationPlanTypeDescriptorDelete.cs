using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete
    {
    }
}
