using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexTechnicalSkillsAssessmentDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexTechnicalSkillsAssessmentDescriptor
    {
    }
}
