using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexLocaleDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexLocaleDescriptorDelete
    {
    }
}
