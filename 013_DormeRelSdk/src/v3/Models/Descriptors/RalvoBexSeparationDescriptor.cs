using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSeparationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSeparationDescriptor
    {
    }
}
