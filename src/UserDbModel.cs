/*
 * User keyed by EntryId and placed in one environment, completing the chain from DTAP group
 * through environment and user down to each recorded application run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class UserDbModel
    {
        [Key]
        public long EntryId { get; set; }

        public string UserName { get; set; }

        public virtual EnvironmentDbModel Environment { get; set; }

        public virtual List<ApplicationDbModel> Applications { get; set; }
    }
}
