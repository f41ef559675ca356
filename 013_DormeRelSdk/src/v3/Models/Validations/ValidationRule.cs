using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// ValidationRule
    /// </summary>
    [DataContract]
    public partial class ValidationRule
    {
    }
}
