using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor
    {
    }
}
