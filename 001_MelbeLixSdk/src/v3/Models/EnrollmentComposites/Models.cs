// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v3.Models.EnrollmentComposites
{
    [DataContract]
    public class School
    {
    }

    [DataContract]
    public class Section
    {
    }

    [DataContract]
    public class Staff
    {
    }

    [DataContract]
    public class Student
    {
    }
}
