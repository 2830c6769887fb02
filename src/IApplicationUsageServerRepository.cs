/*
 * Contract for storing a server-side usage record and for reading usage back, either by DTAP id
 * with or without a date range, or by a list of environment ids within a date range.
 */
using AM.Reporting.AppUsage.Types.Common;
using AM.Reporting.AppUsage.Types.Common.Server;
using System;
using System.Collections.Generic;

namespace AM.Reporting.AppUsage.Server.Types
{
    public interface IApplicationUsageServerRepository
    {
        void Add(AppUsageServersideModel serverSideModel);

        List<AppUsageModel> GetUsages(string dtapId);

        List<AppUsageModel> GetUsages(string dtapId, DateTime dateFrom, DateTime dateTo);

        List<AppUsageModel> GetUsages(List<string> environmentIds, DateTime dateFrom, DateTime dateTo);

        DateTime GetFirstUsageDate();
    }
}
