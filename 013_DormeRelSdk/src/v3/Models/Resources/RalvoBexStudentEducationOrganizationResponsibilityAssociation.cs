using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationResponsibilityAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationResponsibilityAssociation
    {
    }
}
