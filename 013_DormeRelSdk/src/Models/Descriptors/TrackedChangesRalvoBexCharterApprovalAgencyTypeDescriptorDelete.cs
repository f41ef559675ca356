using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete
    {
    }
}
