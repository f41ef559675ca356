using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffDisciplineIncidentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffDisciplineIncidentAssociation
    {
    }
}
