using System;
using System.Linq;
using Appdata.Model;
using Xunit;

namespace Appdata.Tests
{
    public class DepositTests
    {
        // u1 has two receipts in hand (today and yesterday) and one deposited today; u2 one in hand.
        const string Receipts = @"INSERT INTO ProvisionalDetail (ID, PMRNo, Name, MobileNo, Amount, CreatedBy, CreatedDate, DepositedDate,
            DepositeNo) VALUES (1, 'PMR1', 'A', '1', 100, 'u1', datetime('now', 'localtime'), NULL, NULL),
            (2, 'PMR2', 'B', '2', 250, 'u1', datetime('now', 'localtime', '-1 day'), NULL, NULL),
            (3, 'PMR3', 'C', '3', 400, 'u1', datetime('now', 'localtime'), datetime('now', 'localtime'), 'D0'),
            (4, 'PMR4', 'D', '4', 900, 'u2', datetime('now', 'localtime'), NULL, NULL);";

        readonly DataRepository repo;

        public DepositTests()
        {
            TestDb.Reset(Receipts);
            repo = new DataRepository();
        }

        [Fact]
        public void ReceiptsForDepositAreTheUsersReceiptsInHandNewestFirst()
        {
            Assert.Equal(new[] { "PMR1", "PMR2" }, repo.GetProvisionalDetailsForDeposit("u1", DateTime.Today.AddDays(-1), DateTime.Today).Select(d => d.PMRNo));
            Assert.Equal(new[] { "PMR1" }, repo.GetProvisionalDetailsForDeposit("u1", DateTime.Today.AddSeconds(-1), DateTime.Today).Select(d => d.PMRNo));
        }

        [Fact]
        public void SaveDepositMarksOnlyTheUsersReceiptsAndIsEvaluatedByDepositNumber()
        {
            Assert.Equal("success", repo.SaveProvisionalDeposit("u1", "1,2,4", DateTime.Now, "D1"));
            Assert.Empty(repo.GetProvisionalDetailsForDeposit("u1", DateTime.Today.AddDays(-1), DateTime.Today));
            Assert.Single(repo.GetProvisionalDetailsForDeposit("u2", DateTime.Today.AddDays(-1), DateTime.Today));
            Assert.Equal("error", repo.SaveProvisionalDeposit("u1", "1,x", DateTime.Now, "D2"));

            var eval = repo.GetDepositeEval("u1", DateTime.Today, DateTime.Today);
            Assert.Equal(new[] { ("D0", "400", "1"), ("D1", "350", "2") }, eval.Select(e => (e.DepositNo, e.TotalAmount, e.NoOfReceipts)));
            Assert.Equal(("1", "u1", "-"), (eval[1].ID, eval[1].CreatedBy, eval[1].AttachmentName));
            Assert.Empty(repo.GetDepositeEval("u1", DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1)));
        }

        [Fact]
        public void UpdateDepositDateSetsItOnTheReceiptOfThatPmrNumber()
        {
            repo.UpdateDipositeDate(new DateTime(2026, 12, 20), "PMR4");
            Assert.Equal(new DateTime(2026, 12, 20), new AppEntities().ProvisionalDetails.Single(p => p.ID == 4).DepositedDate);
        }

        [Fact]
        public void SummaryOfDayAddsTodaysReceiptsInHandAndDeposited()
        {
            var summary = repo.GetSummaryOfDay("u1");
            Assert.Equal((500m, 100m, 400m), (summary.ReceiptsAmount, summary.InHandAmount, summary.DepositedAmount));
        }
    }
}
