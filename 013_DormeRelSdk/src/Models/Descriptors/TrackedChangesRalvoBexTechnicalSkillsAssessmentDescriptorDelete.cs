using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete
    {
    }
}
