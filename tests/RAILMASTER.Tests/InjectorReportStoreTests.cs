using System.Linq;
using RAILMASTER;
using Support2;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The injector window keeps each test run's report in idm.db (IdentityStore.SaveRecord, FormTestIniettore.TestSequencer)
    /// until the main window exports and deletes it (Form1.Alarms: HasRecords, LoadRecords, DeleteRecords).
    /// </summary>
    public class InjectorReportStoreTests
    {
        [Fact]
        public void TestRunReportIsKeptInIdmDbUntilDeleted()
        {
            IdentityStore store = new IdentityStore();
            store.DeleteRecords();
            CivRecord report = new CivRecord();
            report.Initialize("operator", "CR4", 2, "RM0001", "SN123", 3, 7);
            report.MaxValues[1] = 12.5;

            store.SaveRecord(report);

            Assert.True(store.HasRecords());
            CivRecord kept = store.LoadRecords().Single();
            Assert.Equal("SN123", kept.Direction);
            Assert.Equal(12.5, kept.MaxValues[1]);
            store.DeleteRecords();
            Assert.False(store.HasRecords());
        }
    }
}
