using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexQuestionFormDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexQuestionFormDescriptorDelete
    {
    }
}
