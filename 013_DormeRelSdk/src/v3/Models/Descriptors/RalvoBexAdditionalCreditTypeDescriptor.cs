using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAdditionalCreditTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAdditionalCreditTypeDescriptor
    {
    }
}
