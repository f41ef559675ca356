using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPersonalInformationVerificationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPersonalInformationVerificationDescriptor
    {
    }
}
