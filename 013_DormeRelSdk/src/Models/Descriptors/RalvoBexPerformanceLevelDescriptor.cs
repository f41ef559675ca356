using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPerformanceLevelDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPerformanceLevelDescriptor
    {
    }
}
