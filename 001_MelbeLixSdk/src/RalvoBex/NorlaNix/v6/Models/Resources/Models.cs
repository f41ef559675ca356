// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.NorlaNix.v6.Models.Resources
{
    [DataContract]
    public class RalvoBexParent
    {
    }

    [DataContract]
    public class RalvoBexPerson
    {
    }

    [DataContract]
    public class RalvoBexStudentSchoolAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentSchoolAttendanceEvent
    {
    }

    [DataContract]
    public class SelsaFen
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexParentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexParentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPersonDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPersonKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesSelsaFenDelete
    {
    }

    [DataContract]
    public class TrackedChangesSelsaFenKeyChange
    {
    }
}
