using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffEducationOrganizationAssignmentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffEducationOrganizationAssignmentAssociation
    {
    }
}
