using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMethodCreditEarnedDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMethodCreditEarnedDescriptor
    {
    }
}
