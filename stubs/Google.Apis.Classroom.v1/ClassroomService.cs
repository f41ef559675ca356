// Stand-in for Google.Apis.Classroom.v1: ClassroomService with its Courses (and their Students,
// Teachers, CourseWork and StudentSubmissions) and UserProfiles resources. Requests are built
// the same way as with the Google client and answered from ClassroomStore when executed.
using System;
using System.Collections.Generic;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;

namespace Google.Apis.Classroom.v1
{
    /// <summary>
    /// Builds Classroom requests through the same chain of resources as the Google client, from the
    /// service through Courses and their Students, Teachers, CourseWork and StudentSubmissions to
    /// UserProfiles, but answers each request in process from ClassroomStore when it is executed,
    /// instead of calling the Classroom API over HTTP.
    /// </summary>
    public class ClassroomService
    {
        /// <summary>
        /// Unlike the library's ClassroomService, this one is not a BaseClientService: it keeps
        /// only ApplicationName from the initializer and ignores the credential and HTTP settings,
        /// so requests succeed without any authorization.
        /// </summary>
        public ClassroomService(BaseClientService.Initializer initializer)
        {
            if (initializer == null)
            {
                throw new ArgumentNullException(nameof(initializer));
            }
            ApplicationName = initializer.ApplicationName;
            Courses = new CoursesResource();
            UserProfiles = new UserProfilesResource();
        }

        public string ApplicationName { get; private set; }
        public virtual CoursesResource Courses { get; private set; }
        public virtual UserProfilesResource UserProfiles { get; private set; }

        public static class Scope
        {
            public const string ClassroomAnnouncements = "https://www.googleapis.com/auth/classroom.announcements";
            public const string ClassroomCourses = "https://www.googleapis.com/auth/classroom.courses";
            public const string ClassroomCourseworkMe = "https://www.googleapis.com/auth/classroom.coursework.me";
            public const string ClassroomCourseworkStudents = "https://www.googleapis.com/auth/classroom.coursework.students";
            public const string ClassroomRosters = "https://www.googleapis.com/auth/classroom.rosters";
            public const string ClassroomTopics = "https://www.googleapis.com/auth/classroom.topics";
            public const string ClassroomProfileEmails = "https://www.googleapis.com/auth/classroom.profile.emails";
        }
    }

    /// <summary>A request that is answered when executed.</summary>
    public abstract class ClassroomRequest<TResponse>
    {
        /// <summary>
        /// Where the library sends an HTTP request, this runs Answer under the store's lock. There
        /// is no ExecuteAsync, and failures come as the GoogleApiException that the store builds.
        /// </summary>
        public TResponse Execute()
        {
            return ClassroomStore.Locked(Answer);
        }

        protected abstract TResponse Answer();
    }

    /// <summary>A list request, answered one page at a time.</summary>
    public abstract class ClassroomListRequest<TResponse> : ClassroomRequest<TResponse>
    {
        public virtual int? PageSize { get; set; }
        public virtual string PageToken { get; set; }
    }

    public class CoursesResource
    {
        public CoursesResource()
        {
            Students = new StudentsResource();
            Teachers = new TeachersResource();
            CourseWork = new CourseWorkResource();
        }

        public virtual StudentsResource Students { get; private set; }
        public virtual TeachersResource Teachers { get; private set; }
        public virtual CourseWorkResource CourseWork { get; private set; }

        public virtual ListRequest List()
        {
            return new ListRequest();
        }

        public virtual GetRequest Get(string id)
        {
            return new GetRequest(id);
        }

        public virtual CreateRequest Create(Course body)
        {
            return new CreateRequest(body);
        }

        public virtual UpdateRequest Update(Course body, string id)
        {
            return new UpdateRequest(body, id);
        }

        public class ListRequest : ClassroomListRequest<ListCoursesResponse>
        {
            public enum CourseStatesEnum
            {
                COURSESTATEUNSPECIFIED,
                ACTIVE,
                ARCHIVED,
                PROVISIONED,
                DECLINED,
                SUSPENDED
            }

            public virtual CourseStatesEnum? CourseStates { get; set; }

            protected override ListCoursesResponse Answer()
            {
                var courses = ClassroomStore.ListCourses(CourseStates?.ToString());
                var page = ClassroomStore.Page(courses, PageSize, PageToken, out string next);
                return new ListCoursesResponse { Courses = page, NextPageToken = next };
            }
        }

        public class GetRequest : ClassroomRequest<Course>
        {
            private readonly string id;

            public GetRequest(string id)
            {
                this.id = id;
            }

            protected override Course Answer()
            {
                return ClassroomStore.GetCourse(id);
            }
        }

        public class CreateRequest : ClassroomRequest<Course>
        {
            private readonly Course body;

            public CreateRequest(Course body)
            {
                this.body = body;
            }

            protected override Course Answer()
            {
                return ClassroomStore.CreateCourse(body);
            }
        }

        public class UpdateRequest : ClassroomRequest<Course>
        {
            private readonly Course body;
            private readonly string id;

            public UpdateRequest(Course body, string id)
            {
                this.body = body;
                this.id = id;
            }

            protected override Course Answer()
            {
                return ClassroomStore.UpdateCourse(id, body);
            }
        }

        public class StudentsResource
        {
            public virtual ListRequest List(string courseId)
            {
                return new ListRequest(courseId);
            }

            public virtual CreateRequest Create(Student body, string courseId)
            {
                return new CreateRequest(body, courseId);
            }

            public class ListRequest : ClassroomListRequest<ListStudentsResponse>
            {
                private readonly string courseId;

                public ListRequest(string courseId)
                {
                    this.courseId = courseId;
                }

                protected override ListStudentsResponse Answer()
                {
                    var students = ClassroomStore.Members(courseId, false)
                        .ConvertAll(user => new Student { CourseId = ClassroomStore.Course(courseId).Id, UserId = user.Id, Profile = user });
                    var page = ClassroomStore.Page(students, PageSize, PageToken, out string next);
                    return new ListStudentsResponse { Students = page, NextPageToken = next };
                }
            }

            public class CreateRequest : ClassroomRequest<Student>
            {
                private readonly Student body;
                private readonly string courseId;

                public CreateRequest(Student body, string courseId)
                {
                    this.body = body;
                    this.courseId = courseId;
                }

                protected override Student Answer()
                {
                    var user = ClassroomStore.AddMember(courseId, body.UserId, false);
                    return new Student { CourseId = ClassroomStore.Course(courseId).Id, UserId = user.Id, Profile = user };
                }
            }
        }

        public class TeachersResource
        {
            public virtual ListRequest List(string courseId)
            {
                return new ListRequest(courseId);
            }

            public virtual CreateRequest Create(Teacher body, string courseId)
            {
                return new CreateRequest(body, courseId);
            }

            public virtual DeleteRequest Delete(string courseId, string userId)
            {
                return new DeleteRequest(courseId, userId);
            }

            public class ListRequest : ClassroomListRequest<ListTeachersResponse>
            {
                private readonly string courseId;

                public ListRequest(string courseId)
                {
                    this.courseId = courseId;
                }

                protected override ListTeachersResponse Answer()
                {
                    var teachers = ClassroomStore.Members(courseId, true)
                        .ConvertAll(user => new Teacher { CourseId = ClassroomStore.Course(courseId).Id, UserId = user.Id, Profile = user });
                    var page = ClassroomStore.Page(teachers, PageSize, PageToken, out string next);
                    return new ListTeachersResponse { Teachers = page, NextPageToken = next };
                }
            }

            public class CreateRequest : ClassroomRequest<Teacher>
            {
                private readonly Teacher body;
                private readonly string courseId;

                public CreateRequest(Teacher body, string courseId)
                {
                    this.body = body;
                    this.courseId = courseId;
                }

                protected override Teacher Answer()
                {
                    var user = ClassroomStore.AddMember(courseId, body.UserId, true);
                    return new Teacher { CourseId = ClassroomStore.Course(courseId).Id, UserId = user.Id, Profile = user };
                }
            }

            public class DeleteRequest : ClassroomRequest<Empty>
            {
                private readonly string courseId;
                private readonly string userId;

                public DeleteRequest(string courseId, string userId)
                {
                    this.courseId = courseId;
                    this.userId = userId;
                }

                protected override Empty Answer()
                {
                    ClassroomStore.RemoveTeacher(courseId, userId);
                    return new Empty();
                }
            }
        }

        public class CourseWorkResource
        {
            public CourseWorkResource()
            {
                StudentSubmissions = new StudentSubmissionsResource();
            }

            public virtual StudentSubmissionsResource StudentSubmissions { get; private set; }

            public virtual ListRequest List(string courseId)
            {
                return new ListRequest(courseId);
            }

            public virtual CreateRequest Create(CourseWork body, string courseId)
            {
                return new CreateRequest(body, courseId);
            }

            public class ListRequest : ClassroomListRequest<ListCourseWorkResponse>
            {
                private readonly string courseId;

                public ListRequest(string courseId)
                {
                    this.courseId = courseId;
                }

                protected override ListCourseWorkResponse Answer()
                {
                    var page = ClassroomStore.Page(ClassroomStore.ListCourseWork(courseId), PageSize, PageToken, out string next);
                    return new ListCourseWorkResponse { CourseWork = page, NextPageToken = next };
                }
            }

            public class CreateRequest : ClassroomRequest<CourseWork>
            {
                private readonly CourseWork body;
                private readonly string courseId;

                public CreateRequest(CourseWork body, string courseId)
                {
                    this.body = body;
                    this.courseId = courseId;
                }

                protected override CourseWork Answer()
                {
                    return ClassroomStore.CreateCourseWork(courseId, body);
                }
            }

            public class StudentSubmissionsResource
            {
                public virtual ListRequest List(string courseId, string courseWorkId)
                {
                    return new ListRequest(courseId, courseWorkId);
                }

                public class ListRequest : ClassroomListRequest<ListStudentSubmissionsResponse>
                {
                    private readonly string courseId;
                    private readonly string courseWorkId;

                    public ListRequest(string courseId, string courseWorkId)
                    {
                        this.courseId = courseId;
                        this.courseWorkId = courseWorkId;
                    }

                    protected override ListStudentSubmissionsResponse Answer()
                    {
                        var page = ClassroomStore.Page(ClassroomStore.ListSubmissions(courseId, courseWorkId), PageSize, PageToken, out string next);
                        return new ListStudentSubmissionsResponse { StudentSubmissions = page, NextPageToken = next };
                    }
                }
            }
        }
    }

    public class UserProfilesResource
    {
        public virtual GetRequest Get(string userId)
        {
            return new GetRequest(userId);
        }

        public class GetRequest : ClassroomRequest<UserProfile>
        {
            private readonly string userId;

            public GetRequest(string userId)
            {
                this.userId = userId;
            }

            protected override UserProfile Answer()
            {
                // The library's UserProfiles.Get takes "me" to mean the calling user. Here "me" is
                // found only if it was used earlier as an owner or member id, and otherwise gives
                // a not-found error.
                return ClassroomStore.User(userId, false);
            }
        }
    }
}
