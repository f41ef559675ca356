using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPrimaryLearningDeviceAccessDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPrimaryLearningDeviceAccessDescriptor
    {
    }
}
