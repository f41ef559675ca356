using System;
using System.Collections.Generic;

namespace ZENRETIXMobile
{
    /// <summary>
    /// The objects the mobile services return (serialized to JSON): each answer carries a status
    /// code ("OK" or the failure) and a message.
    /// </summary>
    public partial class MobileCommon
    {
        [Serializable]
        public class ReturnObject
        {
            public string statusCode { get; set; }
            public string Message { get; set; }
            public System.Data.DataTable dt_Data { get; set; }
        }

        [Serializable]
        public class ReturnGenericMessage : ReturnObject
        {
        }

        /// <summary>
        /// GPAs shown to the family; a value ending in "*" is not final yet.
        /// </summary>
        [Serializable]
        public class ReturnGpa : ReturnObject
        {
            public bool showTermGPA { get; set; }
            public string termGPA { get; set; }
            public bool showYearGPA { get; set; }
            public string YearGPA { get; set; }
            public bool showCumGPA { get; set; }
            public string CumGPA { get; set; }
        }

        /// <summary>
        /// A teacher of the student with the student's courses that teacher teaches.
        /// </summary>
        [Serializable]
        public class StudentTeacherData
        {
            public string StuRefNum { get; set; }
            public string TeacherName { get; set; }
            public string TeacherEmail { get; set; }
            public string TeacherPhoto { get; set; }
            public List<StudentTeacherCourseInfo> CourseInfo { get; set; }
        }

        [Serializable]
        public class StudentTeacherCourseInfo
        {
            public string CourseName { get; set; }
            public string Term { get; set; }
            public string Period { get; set; }
        }

        /// <summary>
        /// A teacher of the family's students with the courses and which students are in each.
        /// </summary>
        [Serializable]
        public class ReturnTeacherData
        {
            public string TeacherName { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string TeacherEmail { get; set; }
            public string TeacherPhoto { get; set; }
            public List<TeacherCourseInfo> TeacherCourseInfo { get; set; }
        }

        [Serializable]
        public class TeacherCourseInfo
        {
            public string CourseInfo { get; set; }
            public string Term { get; set; }
            public string Period { get; set; }
            public List<StudentsInCourse> StuRefNums { get; set; }
        }

        [Serializable]
        public class StudentsInCourse
        {
            public string StuRefNum { get; set; }
        }
    }
}
