/*
 * Declares the operations for one descriptor resource whose payload type is SelsaFenDescriptor:
 * delete by string id, list deleted entries, list with paging and filters, read by string id,
 * create and replace. Each operation comes in four forms that share one parameter list. These are
 * a plain synchronous call, a synchronous WithHttpInfo call returning an ApiResponse wrapper, and
 * Async and AsyncWithHttpInfo counterparts that return Task or Task of the same result. All
 * synchronous members come first, and the asynchronous ones repeat them in the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, so a class exposing this resource carries that
    /// contract's members alongside the twenty-four declared here.
    /// </summary>
    public interface IPostGraduateActivityDescriptorsApi : IApiAccessor
    {
        void DeletePostGraduateActivityDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// The void delete pairs with this wrapper form, whose payload is typed only as Object
        /// because the plain call returns nothing.
        /// </summary>
        ApiResponse<Object> DeletePostGraduateActivityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Unlike the single delete, this returns a list of SelsaFenDescriptor and takes only the
        /// paging values and change-version range, without the totalCount flag or numeric id filter
        /// that the list read accepts.
        /// </summary>
        List<SelsaFenDescriptor> DeletesPostGraduateActivityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<SelsaFenDescriptor>> DeletesPostGraduateActivityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// All six filters are nullable and default to null, so a call with no arguments compiles.
        /// The descriptor id here is an int?, while the by-id read and write members take a string
        /// id.
        /// </summary>
        List<SelsaFenDescriptor> GetPostGraduateActivityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null);

        ApiResponse<List<SelsaFenDescriptor>> GetPostGraduateActivityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null);

        SelsaFenDescriptor GetPostGraduateActivityDescriptorsById (string id, string ifNoneMatch = null);

        ApiResponse<SelsaFenDescriptor> GetPostGraduateActivityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        void PostPostGraduateActivityDescriptor (SelsaFenDescriptor postGraduateActivityDescriptor);

        ApiResponse<Object> PostPostGraduateActivityDescriptorWithHttpInfo (SelsaFenDescriptor postGraduateActivityDescriptor);

        /// <summary>
        /// Takes the string id separately from the body, plus an optional ifMatch string, whereas
        /// the create call above takes the body alone.
        /// </summary>
        void PutPostGraduateActivityDescriptor (string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);

        ApiResponse<Object> PutPostGraduateActivityDescriptorWithHttpInfo (string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous block mirrors the synchronous members one for one: where the
        /// synchronous form is void it returns Task, and otherwise Task of the same type.
        /// </summary>
        Task DeletePostGraduateActivityDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeletePostGraduateActivityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<SelsaFenDescriptor>> DeletesPostGraduateActivityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<SelsaFenDescriptor>>> DeletesPostGraduateActivityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<SelsaFenDescriptor>> GetPostGraduateActivityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null);

        Task<ApiResponse<List<SelsaFenDescriptor>>> GetPostGraduateActivityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null);

        Task<SelsaFenDescriptor> GetPostGraduateActivityDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<SelsaFenDescriptor>> GetPostGraduateActivityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

        Task PostPostGraduateActivityDescriptorAsync (SelsaFenDescriptor postGraduateActivityDescriptor);

        Task<ApiResponse<Object>> PostPostGraduateActivityDescriptorAsyncWithHttpInfo (SelsaFenDescriptor postGraduateActivityDescriptor);

        Task PutPostGraduateActivityDescriptorAsync (string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutPostGraduateActivityDescriptorAsyncWithHttpInfo (string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);
    }

}
