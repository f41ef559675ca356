using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexNeglectedOrDelinquentProgramDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexNeglectedOrDelinquentProgramDescriptor
    {
    }
}
