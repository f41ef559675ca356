using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexCostRateDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexCostRateDescriptorDelete
    {
    }
}
