using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexResultDatatypeTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexResultDatatypeTypeDescriptor
    {
    }
}
