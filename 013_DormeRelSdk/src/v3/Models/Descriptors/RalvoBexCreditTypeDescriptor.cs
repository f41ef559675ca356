using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCreditTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCreditTypeDescriptor
    {
    }
}
