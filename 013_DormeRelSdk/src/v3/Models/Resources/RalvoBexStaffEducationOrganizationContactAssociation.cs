using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffEducationOrganizationContactAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffEducationOrganizationContactAssociation
    {
    }
}
