// Stand-in for Hangfire.Core's OWIN extension (in its net46 asset, which needs Owin):
// UseHangfireDashboard registers the dashboard for its path in the app's properties, where an
// OWIN host can find its options and storage. No OWIN host serves it here.
using System;
using Hangfire.Dashboard;
using Owin;

namespace Hangfire
{
    public static class AppBuilderExtensions
    {
        public const string DashboardPropertyPrefix = "hangfire.Dashboard:";

        public static IAppBuilder UseHangfireDashboard(this IAppBuilder builder, string pathMatch, DashboardOptions options, JobStorage storage)
        {
            if (builder == null) throw new ArgumentNullException(nameof(builder));
            if (string.IsNullOrEmpty(pathMatch)) throw new ArgumentNullException(nameof(pathMatch));
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (storage == null) throw new ArgumentNullException(nameof(storage));

            builder.Properties[DashboardPropertyPrefix + pathMatch] = Tuple.Create(options, storage);
            return builder;
        }
    }
}
