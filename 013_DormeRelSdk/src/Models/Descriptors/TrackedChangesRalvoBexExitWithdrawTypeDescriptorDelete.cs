using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete
    {
    }
}
