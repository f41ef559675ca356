using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete
    {
    }
}
