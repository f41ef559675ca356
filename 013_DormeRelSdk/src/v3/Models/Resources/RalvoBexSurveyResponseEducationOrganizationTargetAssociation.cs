using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveyResponseEducationOrganizationTargetAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveyResponseEducationOrganizationTargetAssociation
    {
    }
}
