using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMethodCreditEarnedDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMethodCreditEarnedDescriptor
    {
    }
}
