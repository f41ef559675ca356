using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexEducationOrganizationInterventionPrescriptionAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationInterventionPrescriptionAssociation
    {
    }
}
