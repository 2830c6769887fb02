/*
 * Checks the repository against an in-memory SQLite database seeded with five usages across two
 * DtapIds and three environments. Each usage is tagged by a PId equal to its day of January, and
 * day 0 has no start time.
 */
using AM.Reporting.AppUsage.Server.Types;
using AM.Reporting.AppUsage.Types.Common.Server;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using Xunit;

public class RepositoryTests
{
    private readonly AppUsageDbContext context = new(new DbContextOptionsBuilder<AppUsageDbContext>().UseSqlite("Data Source=:memory:").Options);

    private readonly ApplicationUsageServerRepository repository;

    public RepositoryTests()
    {
        // An in-memory SQLite database lasts only while its connection is open, so the connection
        // is opened before EnsureCreated builds the schema.
        context.Database.OpenConnection();
        context.Database.EnsureCreated();
        repository = new(context);
        foreach (var (dtapId, environmentId, userName, processName, day) in new[]
        {
            ("T", "t1", "ann", "word", 0), ("T", "t1", "ann", "word", 1), ("T", "t2", "ann", "excel", 4),
            ("T", "t2", "bob", "word", 5), ("P", "p1", "bob", "word", 2)
        })
        {
            // ProductName repeats the user name, so the seed yields three processes: word/ann,
            // excel/ann and word/bob.
            repository.Add(new AppUsageServersideModel { DtapId = dtapId, EnvironmentId = environmentId,
                UserName = userName, ProcessName = processName, ProductName = userName, PId = day, StartTime = day == 0 ? null : new(2026, 1, day) });
        }
    }

    [Fact]
    public void UsagesPerStage()
    {
        var usages = repository.GetUsages("T");

        Assert.Equal(new[] { (0, "ann", "word"), (1, "ann", "word"), (4, "ann", "excel"), (5, "bob", "word") },
            usages.Select(u => (u.PId, u.UserName, u.ProcessName)).Order());
        // There are four users, ann in t1 and t2 and bob in t2 and p1, because users are matched
        // per environment.
        Assert.Equal((4, 3), (context.Users.Count(), context.Processes.Count()));
        Assert.Empty(repository.GetUsages("X"));
    }

    [Fact]
    public void StageWithinDatesIncludesBothEnds()
    {
        Assert.Equal(new[] { 1, 4 }, repository.GetUsages("T", new(2026, 1, 1), new(2026, 1, 4)).Select(u => u.PId).Order());
    }

    [Fact]
    public void EnvironmentsWithinDates()
    {
        // Environment t2 holds days 4 and 5, and p1 holds day 2. Day 5 falls outside the range,
        // which leaves 2 and 4.
        Assert.Equal(new[] { 2, 4 }, repository.GetUsages(["t2", "p1"], new(2026, 1, 1), new(2026, 1, 4)).Select(u => u.PId).Order());
    }

    [Fact]
    public void FirstUsageDate()
    {
        Assert.Equal(new DateTime(2026, 1, 1), repository.GetFirstUsageDate());
        context.Applications.ExecuteDelete();
        Assert.Equal(DateTime.MinValue, repository.GetFirstUsageDate());
    }
}
