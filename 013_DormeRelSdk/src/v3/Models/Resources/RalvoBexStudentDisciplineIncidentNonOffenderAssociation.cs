using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentDisciplineIncidentNonOffenderAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentNonOffenderAssociation
    {
    }
}
