using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange
    {
    }
}
