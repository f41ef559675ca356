using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveySectionResponse
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveySectionResponse
    {
    }
}
