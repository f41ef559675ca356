using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexQuestionFormDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexQuestionFormDescriptor
    {
    }
}
