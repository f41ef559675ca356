using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexElectronicMailTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexElectronicMailTypeDescriptor
    {
    }
}
