// Stand-in for Google.Apis.Classroom.v1: the classroom the service answers from. It is shared
// by every ClassroomService in the process and keeps what the callers create: courses, their
// teachers and students, coursework, and one submission per student and coursework.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Google.Apis.Classroom.v1.Data;

namespace Google.Apis.Classroom.v1
{
    /// <summary>
    /// Keeps every course, roster, coursework and submission in static collections shared by all
    /// ClassroomService instances in the process, where the Classroom API keeps them on the server.
    /// Nothing outlives the process, and each request runs under the single lock that Locked takes.
    /// </summary>
    internal static class ClassroomStore
    {
        private static readonly object Sync = new object();
        private static readonly List<Course> Courses = new List<Course>();
        private static readonly Dictionary<string, List<string>> TeachersByCourse = new Dictionary<string, List<string>>();
        private static readonly Dictionary<string, List<string>> StudentsByCourse = new Dictionary<string, List<string>>();
        private static readonly List<CourseWork> CourseWork = new List<CourseWork>();
        private static readonly Dictionary<string, StudentSubmission> Submissions = new Dictionary<string, StudentSubmission>();
        private static readonly Dictionary<string, UserProfile> Users = new Dictionary<string, UserProfile>(StringComparer.OrdinalIgnoreCase);
        private static readonly Random Random = new Random();
        private static long nextId = 100000000000;

        public static T Locked<T>(Func<T> action)
        {
            lock (Sync)
            {
                return action();
            }
        }

        private static string NewId()
        {
            return (++nextId).ToString();
        }

        public static GoogleApiException NotFound(string what)
        {
            return new GoogleApiException("classroom", "Requested entity was not found: " + what + ".") { HttpStatusCode = HttpStatusCode.NotFound };
        }

        private static GoogleApiException AlreadyExists(string what)
        {
            return new GoogleApiException("classroom", "Requested entity already exists: " + what + ".") { HttpStatusCode = HttpStatusCode.Conflict };
        }

        /// <summary>The user named by an id or e-mail address; "me" and unknown addresses are
        /// taken as new users.</summary>
        public static UserProfile User(string userId, bool create)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new GoogleApiException("classroom", "Invalid user id.") { HttpStatusCode = HttpStatusCode.BadRequest };
            }
            if (Users.TryGetValue(userId, out UserProfile user))
            {
                return user;
            }
            user = Users.Values.FirstOrDefault(u => u.Id == userId);
            if (user != null)
            {
                return user;
            }
            if (!create)
            {
                throw NotFound("user " + userId);
            }
            user = new UserProfile
            {
                Id = NewId(),
                EmailAddress = userId.Contains("@") ? userId : null,
                Name = new Name { FullName = userId }
            };
            Users[userId] = user;
            return user;
        }

        public static Course Course(string id)
        {
            // A course is found by its id or by its enrollment code. The Classroom API takes a
            // course id or an alias, not an enrollment code.
            var course = Courses.FirstOrDefault(c => c.Id == id || c.EnrollmentCode == id);
            if (course == null)
            {
                throw NotFound("course " + id);
            }
            return course;
        }

        public static Course GetCourse(string id)
        {
            return Copy(Course(id));
        }

        public static Course CreateCourse(Course body)
        {
            var owner = User(body.OwnerId, true);
            var course = Copy(body);
            course.Id = NewId();
            course.OwnerId = owner.Id;
            course.CourseState = body.CourseState ?? "PROVISIONED";
            course.EnrollmentCode = EnrollmentCode();
            Courses.Add(course);
            TeachersByCourse[course.Id] = new List<string> { owner.Id };
            StudentsByCourse[course.Id] = new List<string>();
            return Copy(course);
        }

        public static Course UpdateCourse(string id, Course body)
        {
            var course = Course(id);
            course.Name = body.Name;
            course.Section = body.Section;
            course.DescriptionHeading = body.DescriptionHeading;
            course.Description = body.Description;
            course.Room = body.Room;
            if (body.CourseState != null)
            {
                course.CourseState = body.CourseState;
            }
            return Copy(course);
        }

        public static List<Course> ListCourses(string state)
        {
            return Courses.Where(c => state == null || c.CourseState == state).Select(Copy).ToList();
        }

        public static UserProfile AddMember(string courseId, string userId, bool teacher)
        {
            var course = Course(courseId);
            var user = User(userId, true);
            var members = (teacher ? TeachersByCourse : StudentsByCourse)[course.Id];
            if (members.Contains(user.Id))
            {
                throw AlreadyExists((teacher ? "teacher " : "student ") + userId);
            }
            members.Add(user.Id);
            return user;
        }

        public static void RemoveTeacher(string courseId, string userId)
        {
            var course = Course(courseId);
            var user = User(userId, false);
            if (!TeachersByCourse[course.Id].Remove(user.Id))
            {
                throw NotFound("teacher " + userId);
            }
        }

        public static List<UserProfile> Members(string courseId, bool teacher)
        {
            var course = Course(courseId);
            return (teacher ? TeachersByCourse : StudentsByCourse)[course.Id]
                .Select(id => Users.Values.First(u => u.Id == id)).ToList();
        }

        public static CourseWork CreateCourseWork(string courseId, CourseWork body)
        {
            var course = Course(courseId);
            var work = CopyWork(body);
            work.Id = NewId();
            work.CourseId = course.Id;
            work.CreationTime = DateTime.UtcNow;
            CourseWork.Add(work);
            return CopyWork(work);
        }

        public static List<CourseWork> ListCourseWork(string courseId)
        {
            var course = Course(courseId);
            return CourseWork.Where(w => w.CourseId == course.Id).Select(CopyWork).ToList();
        }

        /// <summary>The submissions of the course's students for the coursework ("-" for all of
        /// the course's coursework); a student has one submission per coursework.</summary>
        public static List<StudentSubmission> ListSubmissions(string courseId, string courseWorkId)
        {
            var course = Course(courseId);
            var works = CourseWork.Where(w => w.CourseId == course.Id && (courseWorkId == "-" || w.Id == courseWorkId)).ToList();
            if (courseWorkId != "-" && works.Count == 0)
            {
                throw NotFound("coursework " + courseWorkId);
            }
            var result = new List<StudentSubmission>();
            foreach (var work in works)
            {
                foreach (string studentId in StudentsByCourse[course.Id])
                {
                    string key = work.Id + "/" + studentId;
                    if (!Submissions.TryGetValue(key, out StudentSubmission submission))
                    {
                        submission = new StudentSubmission { Id = NewId(), CourseId = course.Id, CourseWorkId = work.Id, UserId = studentId };
                        Submissions[key] = submission;
                    }
                    result.Add(new StudentSubmission
                    {
                        Id = submission.Id,
                        CourseId = submission.CourseId,
                        CourseWorkId = submission.CourseWorkId,
                        UserId = submission.UserId,
                        AssignedGrade = submission.AssignedGrade,
                        DraftGrade = submission.DraftGrade
                    });
                }
            }
            return result;
        }

        /// <summary>One page of items: the page token is the index of the first item; a page
        /// holds PageSize items (all when it is not set); NextPageToken is null on the last page.</summary>
        public static IList<T> Page<T>(List<T> items, int? pageSize, string pageToken, out string nextPageToken)
        {
            int start = 0;
            if (!string.IsNullOrEmpty(pageToken) && (!int.TryParse(pageToken, out start) || start < 0 || start > items.Count))
            {
                throw new GoogleApiException("classroom", "Invalid page token.") { HttpStatusCode = HttpStatusCode.BadRequest };
            }
            int size = pageSize.GetValueOrDefault() > 0 ? pageSize.Value : items.Count - start;
            var page = items.Skip(start).Take(size).ToList();
            nextPageToken = start + page.Count < items.Count ? (start + page.Count).ToString() : null;
            return page.Count > 0 ? page : null;
        }

        private static string EnrollmentCode()
        {
            const string chars = "abcdefghijkmnpqrstuvwxyz23456789";
            string code;
            do
            {
                code = new string(Enumerable.Range(0, 7).Select(_ => chars[Random.Next(chars.Length)]).ToArray());
            }
            while (Courses.Any(c => c.EnrollmentCode == code));
            return code;
        }

        private static Course Copy(Course c)
        {
            return new Course
            {
                Id = c.Id, Name = c.Name, Section = c.Section, DescriptionHeading = c.DescriptionHeading,
                Description = c.Description, Room = c.Room, OwnerId = c.OwnerId, EnrollmentCode = c.EnrollmentCode,
                CourseState = c.CourseState
            };
        }

        private static CourseWork CopyWork(CourseWork w)
        {
            return new CourseWork
            {
                Id = w.Id, CourseId = w.CourseId, Title = w.Title, Description = w.Description, MaxPoints = w.MaxPoints,
                WorkType = w.WorkType, ScheduledTime = w.ScheduledTime, CreationTime = w.CreationTime,
                DueDate = w.DueDate == null ? null : new Date { Year = w.DueDate.Year, Month = w.DueDate.Month, Day = w.DueDate.Day },
                DueTime = w.DueTime == null ? null : new TimeOfDay { Hours = w.DueTime.Hours, Minutes = w.DueTime.Minutes }
            };
        }
    }
}
