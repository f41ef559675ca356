using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexTelephoneNumberTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexTelephoneNumberTypeDescriptor
    {
    }
}
