/*
 * Row for one recorded application run, holding its path, version, vendor, process id and command,
 * and linked both to the user who ran it and to a shared process record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class ApplicationDbModel
    {
        [Key]
        public long EntryId { get; set; }

        public string ProcessPath { get; set; }

        public string Version { get; set; }

        public string Vendor { get; set; }

        public int PId { get; set; }

        /// <summary>
        /// Nullable, so a run can be stored without a known start time.
        /// </summary>
        public DateTime? StartTime { get; set; }

        public string Command { get; set; }

        public string CommandArgument { get; set; }

        public virtual UserDbModel User { get; set; }

        public virtual ProcessDbModel Process { get; set; }
    }
}
