using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAttemptStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAttemptStatusDescriptor
    {
    }
}
