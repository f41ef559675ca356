using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation
    {
    }
}
