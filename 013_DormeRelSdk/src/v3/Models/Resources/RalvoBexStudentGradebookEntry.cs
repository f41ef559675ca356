using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentGradebookEntry
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentGradebookEntry
    {
    }
}
