/*
 * Stores usages and answers queries over them through the EF Core context. Add maps an incoming
 * usage to a user and a process, reusing rows it finds and creating missing ones, then saves an
 * application row that links both. A user is matched by name within one environment, which sits
 * under a DtapId. A process is matched by process and product name. Each query filters
 * applications and projects them back to the flat model through ToModels.
 */
using AM.Reporting.AppUsage.Types.Common;
using AM.Reporting.AppUsage.Types.Common.Server;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class ApplicationUsageServerRepository(AppUsageDbContext context) : IApplicationUsageServerRepository
    {
        public void Add(AppUsageServersideModel serverSideModel)
        {
            // The same user name in another environment gives a separate user. Missing environment
            // and DtapId rows are built inline and inserted together with the application when it
            // is added.
            var user = context.Users.FirstOrDefault(u => u.UserName == serverSideModel.UserName && u.Environment.Id == serverSideModel.EnvironmentId)
                ?? new UserDbModel { UserName = serverSideModel.UserName, Environment = context.Environments.Find(serverSideModel.EnvironmentId)
                    ?? new EnvironmentDbModel { Id = serverSideModel.EnvironmentId, Dtap = context.Dtaps.Find(serverSideModel.DtapId)
                        ?? new DtapDbModel { Id = serverSideModel.DtapId } } };
            var process = context.Processes.FirstOrDefault(p => p.ProcessName == serverSideModel.ProcessName && p.ProductName == serverSideModel.ProductName)
                ?? new ProcessDbModel { ProcessName = serverSideModel.ProcessName, ProductName = serverSideModel.ProductName };
            context.Applications.Add(new ApplicationDbModel
            {
                ProcessPath = serverSideModel.ProcessPath, Version = serverSideModel.Version, Vendor = serverSideModel.Vendor,
                PId = serverSideModel.PId, StartTime = serverSideModel.StartTime, Command = serverSideModel.Command,
                CommandArgument = serverSideModel.CommandArgument, User = user, Process = process
            });
            context.SaveChanges();
        }

        public List<AppUsageModel> GetUsages(string dtapId)
        {
            return ToModels(context.Applications.Where(a => a.User.Environment.Dtap.Id == dtapId));
        }

        public List<AppUsageModel> GetUsages(string dtapId, DateTime dateFrom, DateTime dateTo)
        {
            // Rows without a StartTime fail both comparisons and are dropped. The range includes
            // both dateFrom and dateTo.
            return ToModels(context.Applications.Where(a => a.User.Environment.Dtap.Id == dtapId
                && a.StartTime >= dateFrom && a.StartTime <= dateTo));
        }

        public List<AppUsageModel> GetUsages(List<string> environmentIds, DateTime dateFrom, DateTime dateTo)
        {
            return ToModels(context.Applications.Where(a => environmentIds.Contains(a.User.Environment.Id)
                && a.StartTime >= dateFrom && a.StartTime <= dateTo));
        }

        public DateTime GetFirstUsageDate()
        {
            // Min over the nullable column skips null start times and yields null when no
            // application exists; that null becomes DateTime.MinValue.
            return context.Applications.Min(a => a.StartTime) ?? DateTime.MinValue;
        }

        private static List<AppUsageModel> ToModels(IQueryable<ApplicationDbModel> applications)
        {
            // The projection runs inside the database query. DtapId and EnvironmentId are not
            // carried back to the caller.
            return applications.Select(a => new AppUsageModel
            {
                UserName = a.User.UserName, ProcessName = a.Process.ProcessName, ProductName = a.Process.ProductName,
                ProcessPath = a.ProcessPath, Version = a.Version, Vendor = a.Vendor, PId = a.PId,
                StartTime = a.StartTime, Command = a.Command, CommandArgument = a.CommandArgument
            }).ToList();
        }
    }
}
