using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEducationPlanDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationPlanDescriptor
    {
    }
}
