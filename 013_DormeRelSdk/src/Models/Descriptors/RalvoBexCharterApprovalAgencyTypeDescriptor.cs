using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCharterApprovalAgencyTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCharterApprovalAgencyTypeDescriptor
    {
    }
}
