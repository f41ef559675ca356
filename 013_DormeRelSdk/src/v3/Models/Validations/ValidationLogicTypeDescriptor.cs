using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// ValidationLogicTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class ValidationLogicTypeDescriptor
    {
    }
}
