using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSourceSystemDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSourceSystemDescriptor
    {
    }
}
