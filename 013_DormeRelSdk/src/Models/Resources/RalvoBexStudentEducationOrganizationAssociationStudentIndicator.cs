using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationStudentIndicator
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationStudentIndicator
    {
    }
}
