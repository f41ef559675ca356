using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSupporterMilitaryConnectionDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSupporterMilitaryConnectionDescriptorDelete
    {
    }
}
