using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPerformanceBaseConversionDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPerformanceBaseConversionDescriptor
    {
    }
}
