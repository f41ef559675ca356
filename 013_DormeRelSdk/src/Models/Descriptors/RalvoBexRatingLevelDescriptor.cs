using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexRatingLevelDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexRatingLevelDescriptor
    {
    }
}
