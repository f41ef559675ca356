using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexPerformanceLevelDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexPerformanceLevelDescriptorDelete
    {
    }
}
