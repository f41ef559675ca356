using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSpecialEducationExitReasonDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSpecialEducationExitReasonDescriptor
    {
    }
}
