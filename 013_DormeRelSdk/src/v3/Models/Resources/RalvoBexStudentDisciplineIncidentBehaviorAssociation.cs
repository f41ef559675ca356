using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentDisciplineIncidentBehaviorAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentBehaviorAssociation
    {
    }
}
