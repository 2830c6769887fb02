/*
 * Carries one recorded launch: the user, process and product names, path, version, vendor, PId, an
 * optional start time, and the command and argument. Repository queries return lists of it.
 */
using System;

namespace AM.Reporting.AppUsage.Types.Common
{
    public class AppUsageModel
    {
        public string UserName { get; set; }

        public string ProcessName { get; set; }

        public string ProductName { get; set; }

        public string ProcessPath { get; set; }

        public string Version { get; set; }

        public string Vendor { get; set; }

        public int PId { get; set; }

        public DateTime? StartTime { get; set; }

        public string Command { get; set; }

        public string CommandArgument { get; set; }
    }
}
