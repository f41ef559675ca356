using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiIacCodeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiIacCodeDescriptorDelete
    {
    }
}
