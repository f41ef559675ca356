using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange
    {
    }
}
