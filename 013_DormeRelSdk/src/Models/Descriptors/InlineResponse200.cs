using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// InlineResponse200
    /// </summary>
    [DataContract]
    public partial class InlineResponse200
    {
    }
}
