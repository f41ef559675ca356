using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLocalEducationAgencyCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLocalEducationAgencyCategoryDescriptor
    {
    }
}
