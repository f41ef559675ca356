using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAccountClassificationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAccountClassificationDescriptor
    {
    }
}
