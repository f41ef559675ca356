using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexInternetAccessDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexInternetAccessDescriptorDelete
    {
    }
}
