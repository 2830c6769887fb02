/*
 * Process record keyed by EntryId with process and product names, which many application runs can
 * refer to through its Applications list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class ProcessDbModel
    {
        [Key]
        public long EntryId { get; set; }

        public string ProcessName { get; set; }

        public string ProductName { get; set; }

        public virtual List<ApplicationDbModel> Applications { get; set; }
    }
}
