using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociation
    {
    }
}
