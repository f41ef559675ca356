using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete
    {
    }
}
