using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexIndicatorLevelDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexIndicatorLevelDescriptor
    {
    }
}
