using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentAssessment
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentAssessment
    {
    }
}
