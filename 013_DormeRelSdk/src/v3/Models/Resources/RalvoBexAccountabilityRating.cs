using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexAccountabilityRating
    /// </summary>
    [DataContract]
    public partial class RalvoBexAccountabilityRating
    {
    }
}
