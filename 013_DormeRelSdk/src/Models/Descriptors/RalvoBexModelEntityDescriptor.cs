using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexModelEntityDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexModelEntityDescriptor
    {
    }
}
