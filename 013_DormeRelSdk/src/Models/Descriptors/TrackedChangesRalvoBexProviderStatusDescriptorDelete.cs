using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexProviderStatusDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexProviderStatusDescriptorDelete
    {
    }
}
