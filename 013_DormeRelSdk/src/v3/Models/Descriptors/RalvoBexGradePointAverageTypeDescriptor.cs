using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexGradePointAverageTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexGradePointAverageTypeDescriptor
    {
    }
}
