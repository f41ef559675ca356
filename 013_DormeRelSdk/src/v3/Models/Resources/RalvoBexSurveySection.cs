using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveySection
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveySection
    {
    }
}
