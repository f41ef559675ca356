using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexOtherNameTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexOtherNameTypeDescriptor
    {
    }
}
