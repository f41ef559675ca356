using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// SeverityDescriptor
    /// </summary>
    [DataContract]
    public partial class SeverityDescriptor
    {
    }
}
