using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexStaffIdentificationSystemDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffIdentificationSystemDescriptor
    {
    }
}
