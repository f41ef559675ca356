using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange
    {
    }
}
