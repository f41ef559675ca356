using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiModifiedTermDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiModifiedTermDescriptorKeyChange
    {
    }
}
