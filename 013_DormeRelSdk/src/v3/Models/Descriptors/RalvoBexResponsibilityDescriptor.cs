using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexResponsibilityDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexResponsibilityDescriptor
    {
    }
}
