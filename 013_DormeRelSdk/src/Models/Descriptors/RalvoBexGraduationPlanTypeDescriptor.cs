using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexGraduationPlanTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexGraduationPlanTypeDescriptor
    {
    }
}
