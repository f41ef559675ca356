using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPostingResultDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPostingResultDescriptor
    {
    }
}
