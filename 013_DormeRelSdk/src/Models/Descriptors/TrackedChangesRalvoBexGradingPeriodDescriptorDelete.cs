using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexGradingPeriodDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexGradingPeriodDescriptorDelete
    {
    }
}
