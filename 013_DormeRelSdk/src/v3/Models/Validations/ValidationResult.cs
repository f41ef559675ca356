using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// ValidationResult
    /// </summary>
    [DataContract]
    public partial class ValidationResult
    {
    }
}
