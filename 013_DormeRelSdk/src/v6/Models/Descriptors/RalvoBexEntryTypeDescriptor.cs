using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEntryTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEntryTypeDescriptor
    {
    }
}
