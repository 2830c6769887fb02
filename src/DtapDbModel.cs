/*
 * Top-level group keyed by a string id, holding the list of environments that point back to it
 * through their Dtap property.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class DtapDbModel
    {
        [Key]
        public string Id { get; set; }

        public virtual List<EnvironmentDbModel> Environments { get; set; }
    }
}
