using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurvey
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurvey
    {
    }
}
