using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexInteractivityStyleDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexInteractivityStyleDescriptor
    {
    }
}
