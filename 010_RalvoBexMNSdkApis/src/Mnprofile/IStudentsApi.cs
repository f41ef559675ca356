/*
 * Declares the client contract for the student resource: a filtered list, a fetch by id, a create,
 * a replace, a delete by id, and listings of tracked delete and key-change records. As in the
 * program-association interfaces, each operation comes in plain and WithHttpInfo forms, and each
 * of those in sync and async versions with identical parameters. The list query's filters here are
 * identity fields such as names, birth data and studentUniqueId.
 */
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The 28 members split into 14 synchronous and 14 asynchronous calls in matching order. Any
    /// implementation must provide all of them in addition to IApiAccessor.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// Accepts only paging, change-version bounds, totalCount and snapshotIdentifier, and
        /// returns tracked delete records rather than students.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDelete> DeletesStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain delete returns void, and ifMatch is optional. Use the WithHttpInfo form for an
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeletestudentById(string id, string ifMatch = null);
        ApiResponse<object> DeletestudentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Besides GetStudentsById's required id, this list query has its own optional id filter
        /// among the name filters. birthDate, a DateTime?, sits between string filters. A
        /// positional date cannot land in a string slot, but the string filters can silently trade
        /// places with one another.
        /// </summary>
        List<RalvoBexStudent> GetStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one student for a required id. ifNoneMatch and snapshotIdentifier may be left
        /// null.
        /// </summary>
        RalvoBexStudent GetStudentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexStudentKeyChange> KeyChangesStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the student body, while Putstudent takes an id string before the body.
        /// </summary>
        void Poststudent(RalvoBexStudent student);
        ApiResponse<object> PoststudentWithHttpInfo(RalvoBexStudent student);
        /// <summary>
        /// ifMatch is the last and only optional argument. id and student must both be given.
        /// </summary>
        void Putstudent(string id, RalvoBexStudent student, string ifMatch = null);
        ApiResponse<object> PutstudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        /// <summary>
        /// The async half repeats each synchronous call with an identical parameter list. The Async
        /// suffix comes before WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDelete>>> DeletesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task DeletestudentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Has the same filter order as GetStudents, so the same care applies to positional string
        /// arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>>> KeyChangesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PoststudentAsync(RalvoBexStudent student);
        System.Threading.Tasks.Task<ApiResponse<object>> PoststudentAsyncWithHttpInfo(RalvoBexStudent student);
        System.Threading.Tasks.Task PutstudentAsync(string id, RalvoBexStudent student, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutstudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
    }
}
