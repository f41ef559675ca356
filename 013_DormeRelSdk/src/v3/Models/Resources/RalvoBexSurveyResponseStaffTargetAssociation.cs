using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveyResponseStaffTargetAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveyResponseStaffTargetAssociation
    {
    }
}
