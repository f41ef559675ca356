using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexTelephoneNumberTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexTelephoneNumberTypeDescriptor
    {
    }
}
