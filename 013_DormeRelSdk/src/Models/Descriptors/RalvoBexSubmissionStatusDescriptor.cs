using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSubmissionStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSubmissionStatusDescriptor
    {
    }
}
