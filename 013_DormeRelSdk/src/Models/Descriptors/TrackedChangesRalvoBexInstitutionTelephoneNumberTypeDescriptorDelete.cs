using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete
    {
    }
}
