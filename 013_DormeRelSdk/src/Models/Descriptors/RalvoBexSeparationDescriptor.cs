using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSeparationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSeparationDescriptor
    {
    }
}
