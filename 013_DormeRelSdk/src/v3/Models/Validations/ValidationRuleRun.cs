using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// ValidationRuleRun
    /// </summary>
    [DataContract]
    public partial class ValidationRuleRun
    {
    }
}
