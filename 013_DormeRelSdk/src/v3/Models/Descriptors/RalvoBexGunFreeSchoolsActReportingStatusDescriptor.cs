using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexGunFreeSchoolsActReportingStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexGunFreeSchoolsActReportingStatusDescriptor
    {
    }
}
