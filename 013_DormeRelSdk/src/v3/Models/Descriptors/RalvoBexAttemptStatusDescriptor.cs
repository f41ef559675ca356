using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAttemptStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAttemptStatusDescriptor
    {
    }
}
