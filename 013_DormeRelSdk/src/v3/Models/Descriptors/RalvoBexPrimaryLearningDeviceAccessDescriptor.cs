using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPrimaryLearningDeviceAccessDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPrimaryLearningDeviceAccessDescriptor
    {
    }
}
