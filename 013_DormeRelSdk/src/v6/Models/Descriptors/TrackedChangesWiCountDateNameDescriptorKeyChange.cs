using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiCountDateNameDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiCountDateNameDescriptorKeyChange
    {
    }
}
