using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// IStudentAssessmentsApi
    /// </summary>
    [DataContract]
    public partial class IStudentAssessmentsApi
    {
    }
}
