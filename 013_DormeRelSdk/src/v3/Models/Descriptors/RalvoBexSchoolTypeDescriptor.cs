using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSchoolTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolTypeDescriptor
    {
    }
}
