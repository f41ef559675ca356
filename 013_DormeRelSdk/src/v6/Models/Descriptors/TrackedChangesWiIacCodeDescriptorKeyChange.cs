using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiIacCodeDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiIacCodeDescriptorKeyChange
    {
    }
}
