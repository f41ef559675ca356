using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSourceSystemDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSourceSystemDescriptorDelete
    {
    }
}
