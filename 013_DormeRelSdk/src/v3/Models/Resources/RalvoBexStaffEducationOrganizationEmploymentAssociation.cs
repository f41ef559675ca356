using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffEducationOrganizationEmploymentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffEducationOrganizationEmploymentAssociation
    {
    }
}
