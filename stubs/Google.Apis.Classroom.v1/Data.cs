// Stand-in for Google.Apis.Classroom.v1.Data: the resources and list responses the code reads
// and writes, with the fields it uses.
using System.Collections.Generic;

namespace Google.Apis.Classroom.v1.Data
{
    /// <summary>
    /// Each class keeps only the fields this program reads or writes. None of them has the ETag, or
    /// the many other fields, that the library's Classroom data classes carry.
    /// </summary>
    public class Course
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Section { get; set; }
        public string DescriptionHeading { get; set; }
        public string Description { get; set; }
        public string Room { get; set; }
        public string OwnerId { get; set; }
        public string EnrollmentCode { get; set; }
        public string CourseState { get; set; }
    }

    public class Date
    {
        public int? Year { get; set; }
        public int? Month { get; set; }
        public int? Day { get; set; }
    }

    public class TimeOfDay
    {
        public int? Hours { get; set; }
        public int? Minutes { get; set; }
    }

    public class CourseWork
    {
        public string Id { get; set; }
        public string CourseId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public double? MaxPoints { get; set; }
        public string WorkType { get; set; }
        public object ScheduledTime { get; set; }
        public object CreationTime { get; set; }
        public Date DueDate { get; set; }
        public TimeOfDay DueTime { get; set; }
    }

    public class Name
    {
        public string FullName { get; set; }
    }

    public class UserProfile
    {
        public string Id { get; set; }
        public Name Name { get; set; }
        public string EmailAddress { get; set; }
    }

    public class Student
    {
        public string CourseId { get; set; }
        public string UserId { get; set; }
        public UserProfile Profile { get; set; }
    }

    public class Teacher
    {
        public string CourseId { get; set; }
        public string UserId { get; set; }
        public UserProfile Profile { get; set; }
    }

    public class StudentSubmission
    {
        public string Id { get; set; }
        public string CourseId { get; set; }
        public string CourseWorkId { get; set; }
        public string UserId { get; set; }
        public double? AssignedGrade { get; set; }
        public double? DraftGrade { get; set; }
    }

    public class Empty
    {
    }

    public class ListCoursesResponse
    {
        public IList<Course> Courses { get; set; }
        public string NextPageToken { get; set; }
    }

    public class ListStudentsResponse
    {
        public IList<Student> Students { get; set; }
        public string NextPageToken { get; set; }
    }

    public class ListTeachersResponse
    {
        public IList<Teacher> Teachers { get; set; }
        public string NextPageToken { get; set; }
    }

    public class ListCourseWorkResponse
    {
        public IList<CourseWork> CourseWork { get; set; }
        public string NextPageToken { get; set; }
    }

    public class ListStudentSubmissionsResponse
    {
        public IList<StudentSubmission> StudentSubmissions { get; set; }
        public string NextPageToken { get; set; }
    }
}
