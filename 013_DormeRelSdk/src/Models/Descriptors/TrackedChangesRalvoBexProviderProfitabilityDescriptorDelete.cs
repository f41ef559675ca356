using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete
    {
    }
}
