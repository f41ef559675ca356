using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexQuestionFormDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexQuestionFormDescriptor
    {
    }
}
