using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPostingResultDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPostingResultDescriptor
    {
    }
}
