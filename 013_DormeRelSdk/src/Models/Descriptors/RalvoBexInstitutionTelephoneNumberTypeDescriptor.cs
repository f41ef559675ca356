using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexInstitutionTelephoneNumberTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexInstitutionTelephoneNumberTypeDescriptor
    {
    }
}
