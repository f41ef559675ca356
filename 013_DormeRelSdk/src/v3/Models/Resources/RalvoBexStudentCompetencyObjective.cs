using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentCompetencyObjective
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentCompetencyObjective
    {
    }
}
