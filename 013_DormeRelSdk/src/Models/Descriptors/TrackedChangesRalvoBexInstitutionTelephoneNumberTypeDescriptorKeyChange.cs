using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange
    {
    }
}
