/*
 * Declares the contract for a client of staff resources: delete one by id, list items through the
 * Deletes call, run a filtered query, read one by id, create with Post and replace with Put. Each
 * operation comes in four shapes that share one parameter list: a plain synchronous method, a
 * WithHttpInfo form that wraps its result in ApiResponse, and asynchronous counterparts of both
 * that return Task. The interface also inherits IApiAccessor, so an implementer must supply those
 * members as well. No state or call order is declared here, and every optional argument defaults
 * to null.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Only id is required, and ifMatch is null when omitted. This plain form returns nothing.
        /// The WithHttpInfo form below takes the same parameters and returns
        /// ApiResponse&lt;Object&gt;, so a caller that needs the response and not just completion
        /// picks that one.
        /// </summary>
        void DeleteStaffById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStaffByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All four arguments are nullable ints that default to null, so a call with no arguments
        /// compiles. The result is a list of RalvoBexStaff, not a count.
        /// </summary>
        List<RalvoBexStaff> DeletesStaffs(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexStaff>> DeletesStaffsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Takes 25 optional parameters in a fixed order: the four int? and one bool? arguments it
        /// shares with the other list calls come first, then string, DateTime?, bool? and double?
        /// filters. Use named arguments, e.g. GetStaffs(lastSurname: x), because passing
        /// lastSurname by position needs 18 preceding arguments.
        /// </summary>
        List<RalvoBexStaff> GetStaffs(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null);

        /// <summary>
        /// Must keep exactly the same names, order and defaults as GetStaffs. C# takes default
        /// values from the type the call goes through, so a mismatch between this interface and an
        /// implementing class would give different defaults depending on whether the caller holds
        /// the interface or the class.
        /// </summary>
        ApiResponse<List<RalvoBexStaff>> GetStaffsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null);

        /// <summary>
        /// Returns a single RalvoBexStaff for the string id. The optional second argument is
        /// ifNoneMatch, whereas Delete and Put take ifMatch.
        /// </summary>
        RalvoBexStaff GetStaffsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStaff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post takes only the staff body and no id. Put takes the id separately from the body,
        /// plus an optional ifMatch.
        /// </summary>
        void PostStaff(RalvoBexStaff staff);

        ApiResponse<Object> PostStaffWithHttpInfo(RalvoBexStaff staff);

        void PutStaff(string id, RalvoBexStaff staff, string ifMatch = null);

        ApiResponse<Object> PutStaffWithHttpInfo(string id, RalvoBexStaff staff, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// The asynchronous members mirror the synchronous region one for one, with
        /// System.Threading.Tasks.Task spelled out in full. Any change to a synchronous signature
        /// needs the same change here.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexStaff>> DeletesStaffsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaff>>> DeletesStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The async query repeats all 25 parameters and must stay aligned with GetStaffs.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaff>> GetStaffsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaff>>> GetStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null);

        System.Threading.Tasks.Task<RalvoBexStaff> GetStaffsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostStaffAsync(RalvoBexStaff staff);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffAsyncWithHttpInfo(RalvoBexStaff staff);

        System.Threading.Tasks.Task PutStaffAsync(string id, RalvoBexStaff staff, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffAsyncWithHttpInfo(string id, RalvoBexStaff staff, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
