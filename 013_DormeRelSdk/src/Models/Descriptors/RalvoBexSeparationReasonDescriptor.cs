using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSeparationReasonDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSeparationReasonDescriptor
    {
    }
}
