using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSupporterMilitaryConnectionDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSupporterMilitaryConnectionDescriptor
    {
    }
}
