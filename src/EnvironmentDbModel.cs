/*
 * Environment keyed by a string id that sits under one DTAP group and holds the users recorded in
 * it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class EnvironmentDbModel
    {
        [Key]
        public string Id { get; set; }

        public virtual DtapDbModel Dtap { get; set; }

        public virtual List<UserDbModel> Users { get; set; }
    }
}
