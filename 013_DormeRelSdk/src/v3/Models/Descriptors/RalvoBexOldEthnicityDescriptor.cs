using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexOldEthnicityDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexOldEthnicityDescriptor
    {
    }
}
