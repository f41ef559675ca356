using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete
    {
    }
}
