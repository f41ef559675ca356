using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentDisciplineIncidentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentAssociation
    {
    }
}
