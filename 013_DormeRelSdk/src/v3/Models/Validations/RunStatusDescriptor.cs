using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Validations
{
    /// <summary>
    /// RunStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RunStatusDescriptor
    {
    }
}
