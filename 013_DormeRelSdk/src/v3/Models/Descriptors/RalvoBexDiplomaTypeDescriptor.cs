using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDiplomaTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDiplomaTypeDescriptor
    {
    }
}
