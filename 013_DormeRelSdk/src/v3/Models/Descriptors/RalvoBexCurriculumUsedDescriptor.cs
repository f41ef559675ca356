using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCurriculumUsedDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCurriculumUsedDescriptor
    {
    }
}
