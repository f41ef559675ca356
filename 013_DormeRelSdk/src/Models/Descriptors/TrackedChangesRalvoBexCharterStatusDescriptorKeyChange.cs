using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexCharterStatusDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexCharterStatusDescriptorKeyChange
    {
    }
}
