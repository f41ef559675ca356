using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange
    {
    }
}
