using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffLeave
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffLeave
    {
    }
}
