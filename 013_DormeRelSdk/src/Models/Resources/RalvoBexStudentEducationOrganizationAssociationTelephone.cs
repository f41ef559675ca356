using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationTelephone
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationTelephone
    {
    }
}
