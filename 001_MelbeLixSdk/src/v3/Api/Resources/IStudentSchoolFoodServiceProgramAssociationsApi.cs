/*
 * Declares the operations for managing student school food service program association records,
 * each exchanged as a RalvoBexStudentSchoolFoodServiceProgramAssociation. Every operation is
 * paired with a WithHttpInfo form returning ApiResponse, and both forms also have an asynchronous
 * Task version, making 24 methods in all. The query takes twelve optional parameters, and the
 * other operations take an id, a record, or paging and change-version bounds. Nothing here holds
 * state or requires calls in a set order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
     
    /// <summary>
    /// Extends IApiAccessor, so implementers provide its members as well as the 24 declared below.
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {
         
        
        /// <summary>
        /// Deletes one association by id. The optional ifMatch defaults to null, and nothing is
        /// returned unless the WithHttpInfo form is used.
        /// </summary>
        void DeleteStudentSchoolFoodServiceProgramAssociationById (string id, string ifMatch = null);
         
        
        ApiResponse<Object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
         
        
        /// <summary>
        /// Takes only offset, limit, minChangeVersion and maxChangeVersion, all optional, and
        /// returns the resulting associations as a list.
        /// </summary>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> DeletesStudentSchoolFoodServiceProgramAssociations (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        /// <summary>
        /// Twelve optional parameters default to null: the four paging and change-version values,
        /// totalCount, and seven field filters. For example,
        /// GetStudentSchoolFoodServiceProgramAssociations(studentUniqueId: "s1",
        /// directCertification: true) leaves the remaining ten null. educationOrganizationId and
        /// programEducationOrganizationId are adjacent Nullable&lt;int&gt; values, so passing them
        /// positionally in the wrong order compiles silently; named arguments avoid that.
        /// </summary>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> beginDate = null, Nullable<int> educationOrganizationId = null, Nullable<int> programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, Nullable<bool> directCertification = null);
         
        
        /// <summary>
        /// Must keep the same twelve parameters and order as
        /// GetStudentSchoolFoodServiceProgramAssociations, returning the list wrapped in
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> beginDate = null, Nullable<int> educationOrganizationId = null, Nullable<int> programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, Nullable<bool> directCertification = null);
         
        
        /// <summary>
        /// Fetches one association by id, with an optional ifNoneMatch where the delete and put
        /// methods take ifMatch.
        /// </summary>
        RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById (string id, string ifNoneMatch = null);
         
        
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
         
        
        /// <summary>
        /// Sends the whole association with no separate id and returns nothing.
        /// </summary>
        void PostStudentSchoolFoodServiceProgramAssociation (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
         
        
        ApiResponse<Object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
         
        
        /// <summary>
        /// Passes the id apart from the replacement body, followed by an optional ifMatch
        /// defaulting to null.
        /// </summary>
        void PutStudentSchoolFoodServiceProgramAssociation (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
         
        
        ApiResponse<Object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
         
        
        
        
        /// <summary>
        /// Each async method takes the same parameters and defaults as its synchronous twin and
        /// returns Task in place of void, or Task&lt;T&gt; in place of T.
        /// </summary>
        Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync (string id, string ifMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
         
        
        
        Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        
        Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> beginDate = null, Nullable<int> educationOrganizationId = null, Nullable<int> programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, Nullable<bool> directCertification = null);
         
        
        /// <summary>
        /// Any change to the query filters has to be made here and in the other three query
        /// signatures, or the four forms drift apart.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> beginDate = null, Nullable<int> educationOrganizationId = null, Nullable<int> programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, Nullable<bool> directCertification = null);
         
        
        
        Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync (string id, string ifNoneMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
         
        
        
        Task PostStudentSchoolFoodServiceProgramAssociationAsync (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
         
        
        
        Task PutStudentSchoolFoodServiceProgramAssociationAsync (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
    }
}
