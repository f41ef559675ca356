using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexXAssessmentRosterStudentAssessmentRegistration
    /// </summary>
    [DataContract]
    public partial class RalvoBexXAssessmentRosterStudentAssessmentRegistration
    {
    }
}
