using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexPopulationServedDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexPopulationServedDescriptorDelete
    {
    }
}
