using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexModelEntityDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexModelEntityDescriptorDelete
    {
    }
}
