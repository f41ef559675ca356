using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexNeglectedOrDelinquentProgramDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexNeglectedOrDelinquentProgramDescriptor
    {
    }
}
