using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveyQuestion
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveyQuestion
    {
    }
}
