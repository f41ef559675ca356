using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete
    {
    }
}
