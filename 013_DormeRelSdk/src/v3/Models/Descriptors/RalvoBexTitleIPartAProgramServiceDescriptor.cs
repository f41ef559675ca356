using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexTitleIPartAProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexTitleIPartAProgramServiceDescriptor
    {
    }
}
