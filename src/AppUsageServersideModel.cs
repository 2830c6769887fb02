/*
 * Adds the DtapId and EnvironmentId that each stored usage is filed under.
 */
namespace AM.Reporting.AppUsage.Types.Common.Server
{
    public class AppUsageServersideModel : AppUsageModel
    {
        public string DtapId { get; set; }

        public string EnvironmentId { get; set; }
    }
}
