/*
 * Declares the client contract for budgets, typed on RalvoBexBudget. Each of its six operations
 * comes in blocking and Task forms, with and without the ApiResponse wrapper. The list query adds
 * filters for as-of date, account identifier, organization, fiscal year and amount, which is why
 * System is imported for DateTime.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Resources;

using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers supply its members along with the 24 below.
    /// </summary>
    public interface IBudgetsApi : IApiAccessor
    {
        void DeleteBudgetById (string id, string ifMatch = null);
        ApiResponse<object> DeleteBudgetByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only four int? bounds and no resource filters, and returns RalvoBexBudget items.
        /// </summary>
        List<RalvoBexBudget> DeletesBudgets (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexBudget>> DeletesBudgetsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has eleven optional parameters; amount is double? and asOfDate is DateTime?. Because
        /// fiscalYear is int?, passing fiscalYear: 0 supplies a value, whereas the null default
        /// leaves it unset.
        /// </summary>
        List<RalvoBexBudget> GetBudgets (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null);
        ApiResponse<List<RalvoBexBudget>> GetBudgetsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null);
        RalvoBexBudget GetBudgetsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexBudget> GetBudgetsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the body, with no id, while PutBudget takes the id as a separate
        /// required argument.
        /// </summary>
        void PostBudget (RalvoBexBudget budget);
        ApiResponse<object> PostBudgetWithHttpInfo (RalvoBexBudget budget);
        void PutBudget (string id, RalvoBexBudget budget, string ifMatch = null);
        ApiResponse<object> PutBudgetWithHttpInfo (string id, RalvoBexBudget budget, string ifMatch = null);
        /// <summary>
        /// Task forms mirror the blocking parameter lists one for one, and WithHttpInfo follows
        /// Async in their names.
        /// </summary>
        Task DeleteBudgetByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteBudgetByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexBudget>> DeletesBudgetsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexBudget>>> DeletesBudgetsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexBudget>> GetBudgetsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null);
        Task<ApiResponse<List<RalvoBexBudget>>> GetBudgetsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null);
        Task<RalvoBexBudget> GetBudgetsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexBudget>> GetBudgetsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostBudgetAsync (RalvoBexBudget budget);
        Task<ApiResponse<object>> PostBudgetAsyncWithHttpInfo (RalvoBexBudget budget);
        Task PutBudgetAsync (string id, RalvoBexBudget budget, string ifMatch = null);
        Task<ApiResponse<object>> PutBudgetAsyncWithHttpInfo (string id, RalvoBexBudget budget, string ifMatch = null);
    }
}
