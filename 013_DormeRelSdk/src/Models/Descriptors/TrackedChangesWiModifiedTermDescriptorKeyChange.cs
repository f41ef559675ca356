using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiModifiedTermDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiModifiedTermDescriptorKeyChange
    {
    }
}
