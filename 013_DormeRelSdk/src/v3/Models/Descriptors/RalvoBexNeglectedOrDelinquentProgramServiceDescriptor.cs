using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexNeglectedOrDelinquentProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexNeglectedOrDelinquentProgramServiceDescriptor
    {
    }
}
