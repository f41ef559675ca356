using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// ISurveySectionResponseEducationOrganizationTargetAssociationsApi
    /// </summary>
    [DataContract]
    public partial class ISurveySectionResponseEducationOrganizationTargetAssociationsApi
    {
    }
}
