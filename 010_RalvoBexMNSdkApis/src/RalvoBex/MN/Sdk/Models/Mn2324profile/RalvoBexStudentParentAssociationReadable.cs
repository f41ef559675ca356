/*
 * Defines a member-less data contract whose instances hold no data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mn2324profile
{
    [DataContract]
    public class RalvoBexStudentParentAssociationReadable
    {
    }
}
