/*
 * Declares the operations for reading, creating, replacing and deleting student school association
 * records, each exchanged as a RalvoBexStudentSchoolAssociation. Every operation comes in four
 * shapes. The first is a synchronous call that returns only the payload, and the second is a
 * WithHttpInfo twin that wraps the result in ApiResponse. The other two are asynchronous versions
 * of both that return Task. The interface declares 24 methods, six operations times four shapes,
 * on top of whatever IApiAccessor declares, and it keeps no state or required call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
     
    /// <summary>
    /// Because the four shapes of each operation are declared separately, a change to one
    /// operation's parameters has to be repeated in all four of its signatures to keep them
    /// aligned.
    /// </summary>
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
         
        
        /// <summary>
        /// Removes one record by its string id. The optional ifMatch defaults to null, and the void
        /// result exposes no response, so use the WithHttpInfo form when the response is needed.
        /// </summary>
        void DeleteStudentSchoolAssociationById (string id, string ifMatch = null);
         
        
        /// <summary>
        /// Takes the same inputs as DeleteStudentSchoolAssociationById, but returns an ApiResponse
        /// typed as Object, since the delete has no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
         
        
        /// <summary>
        /// Takes only paging (offset, limit) and a change-version window (minChangeVersion to
        /// maxChangeVersion), all optional, and returns a list of records. Unlike the query it has
        /// no totalCount flag and no field filters.
        /// </summary>
        List<RalvoBexStudentSchoolAssociation> DeletesStudentSchoolAssociations (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> DeletesStudentSchoolAssociationsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        /// <summary>
        /// All 27 parameters are optional and default to null, so a caller passes only the filters
        /// it wants. For example, GetStudentSchoolAssociations(limit: 25, schoolId: 100) leaves the
        /// other 25 null. Neighbours such as schoolYear, educationOrganizationId,
        /// graduationSchoolYear and classOfSchoolYear are all Nullable&lt;int&gt;, so a positional
        /// call that swaps them still compiles. Named arguments keep calls correct if parameters
        /// are ever reordered or inserted.
        /// </summary>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null);
         
        
        /// <summary>
        /// Must keep exactly the same parameter list and order as GetStudentSchoolAssociations; the
        /// only difference is that the list comes back inside ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null);
         
        
        /// <summary>
        /// Fetches a single record by id. Its optional second argument is ifNoneMatch, whereas the
        /// delete and put operations take ifMatch.
        /// </summary>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById (string id, string ifNoneMatch = null);
         
        
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
         
        
        /// <summary>
        /// Sends a whole record with no separate id argument and returns nothing. The WithHttpInfo
        /// form below returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void PostStudentSchoolAssociation (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
         
        
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
         
        
        /// <summary>
        /// Unlike the post, the id is passed separately from the body, followed by an optional
        /// ifMatch that defaults to null.
        /// </summary>
        void PutStudentSchoolAssociation (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
         
        
        ApiResponse<Object> PutStudentSchoolAssociationWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
         
        
        
        
        /// <summary>
        /// The asynchronous half mirrors the synchronous one method for method, with the same
        /// parameters and defaults: void becomes Task and a result type T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentSchoolAssociationByIdAsync (string id, string ifMatch = null);
         
        
        /// <summary>
        /// System.Threading.Tasks.Task is written out in full here, but it names the same type as
        /// the Task imported by the using directive above.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
         
        
        
        Task<List<RalvoBexStudentSchoolAssociation>> DeletesStudentSchoolAssociationsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        
        Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null);
         
        
        
        Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
         
        
        
        Task PostStudentSchoolAssociationAsync (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
         
        
        
        Task PutStudentSchoolAssociationAsync (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
    }
}
