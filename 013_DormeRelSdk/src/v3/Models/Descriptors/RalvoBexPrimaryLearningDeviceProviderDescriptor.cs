using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPrimaryLearningDeviceProviderDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPrimaryLearningDeviceProviderDescriptor
    {
    }
}
