using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// RuleStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RuleStatusDescriptor
    {
    }
}
