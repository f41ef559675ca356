/*
 * Declares the client contract for RalvoBexStudentTitleIPartAProgramAssociation records as six
 * operations, each in four forms: synchronous or asynchronous, and either returning the payload
 * directly or wrapped in ApiResponse. The four forms of an operation share one parameter list, so
 * a change to one belongs in all four. Paging, change-version, filter and concurrency parameters
 * are all optional with a null default. Only ids and record bodies must be supplied.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation also has to satisfy that contract, and a
    /// reference of this type exposes those members too.
    /// </summary>
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Methods

        /// <summary>
        /// The plain form returns nothing. A caller that needs the response itself uses the
        /// WithHttpInfo form below, which takes the same arguments and returns
        /// ApiResponse&lt;object&gt;. ifMatch may be left out.
        /// </summary>
        void DeleteStudentTitleIPartAProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts only offset, limit and the two change-version bounds, with no field filters, and
        /// yields a list of full RalvoBexStudentTitleIPartAProgramAssociation records.
        /// </summary>
        List<RalvoBexStudentTitleIPartAProgramAssociation> DeletesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The first five parameters (paging, both change-version bounds, totalCount) lead every
        /// list query in these interfaces. Ten of the twelve are int? or string, so pass them by
        /// name. In the positional call (0, 25, null, null, null, null, 255901), 255901 binds to
        /// educationOrganizationId in slot seven. An int? parameter inserted before that slot would
        /// silently receive it instead.
        /// </summary>
        List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);
        /// <summary>
        /// Returns a single record for one required id instead of a list; ifNoneMatch is the only
        /// optional argument.
        /// </summary>
        RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the record alone, with neither an id nor ifMatch. The update below needs an
        /// id and the record, and also accepts ifMatch.
        /// </summary>
        void PostStudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        ApiResponse<object> PostStudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        void PutStudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        #endregion Synchronous Methods
        #region Asynchronous Methods

        /// <summary>
        /// System.Threading.Tasks is written out in full because the file imports no System
        /// namespace other than System.Collections.Generic. The async forms otherwise repeat the
        /// synchronous parameter lists exactly.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// When a call goes through the interface type, the compiler fills in the defaults declared
        /// on these interface members, whatever defaults an implementing class declares. Changing
        /// one here therefore changes what every such caller passes.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);
        System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task PutStudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Methods
       
    }
}
