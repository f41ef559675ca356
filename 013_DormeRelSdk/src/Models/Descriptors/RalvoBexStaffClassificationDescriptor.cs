using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexStaffClassificationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffClassificationDescriptor
    {
    }
}
