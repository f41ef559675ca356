using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete
    {
    }
}
