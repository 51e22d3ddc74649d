/*
 * Exercises the deposit flow of DataRepository on four provisional receipts added to the seed. The
 * flow covers listing receipts still in hand, marking them deposited under a deposit number,
 * evaluating deposits grouped by that number, filtering by state, storing and reading deposit-slip
 * attachments, student search, setting a deposit date and the day's summary.
 */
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
            DepositeNo) VALUES (1, 'PMR1', 'A', '1', 100, 'u1', datetime('now', 'localtime'), NULL, 'D1'),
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
            // PMR1 is created later today and still counts although to is today's midnight, so the
            // upper bound covers the whole last day. With from set to 23:59:59 yesterday, PMR2,
            // made earlier yesterday, drops out.
            Assert.Equal(new[] { "PMR1", "PMR2" }, repo.GetProvisionalDetailsForDeposit("u1", DateTime.Today.AddDays(-1), DateTime.Today).Select(d => d.PMRNo));
            Assert.Equal(new[] { "PMR1" }, repo.GetProvisionalDetailsForDeposit("u1", DateTime.Today.AddSeconds(-1), DateTime.Today).Select(d => d.PMRNo));
        }

        [Fact]
        public void SaveDepositMarksOnlyTheUsersReceiptsAndIsEvaluatedByDepositNumber()
        {
            // Ids 1 and 2 belong to u1 and get marked. Id 4 belongs to u2 and stays in hand, as
            // the next two lines show.
            Assert.Equal("success", repo.SaveProvisionalDeposit("u1", "1,2,4", DateTime.Now, "D1"));
            Assert.Empty(repo.GetProvisionalDetailsForDeposit("u1", DateTime.Today.AddDays(-1), DateTime.Today));
            Assert.Single(repo.GetProvisionalDetailsForDeposit("u2", DateTime.Today.AddDays(-1), DateTime.Today));
            // An id list holding a non-numeric entry makes the save return error.
            Assert.Equal("error", repo.SaveProvisionalDeposit("u1", "1,x", DateTime.Now, "D2"));

            var eval = repo.GetDepositeEval("u1", DateTime.Today, DateTime.Today);
            // The evaluation groups u1's deposits by deposit number. D0 is PMR3 at 400, and D1
            // gathers PMR1 and PMR2, 100 + 250 = 350. Totals and counts come back as strings.
            Assert.Equal(new[] { ("D0", "400", "1"), ("D1", "350", "2") }, eval.Select(e => (e.DepositNo, e.TotalAmount, e.NoOfReceipts)));
            // The D1 group reports ID 1 and creator u1, and the dash marks a group with no
            // attachment.
            Assert.Equal(("1", "u1", "-"), (eval[1].ID, eval[1].CreatedBy, eval[1].AttachmentName));
            // Every deposit was made today, so a range ending yesterday finds none.
            Assert.Empty(repo.GetDepositeEval("u1", DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1)));
        }

        [Fact]
        public void AllProvisionalKeepsTheDepositedOrInHandReceiptsToTheEndOfTheLastDay()
        {
            DateTime from = DateTime.Today.AddDays(-1), to = DateTime.Today;
            // Deposited returns only PMR3, and inhand returns the two undeposited receipts. All
            // counts u1's three receipts and never includes u2's PMR4.
            Assert.Equal(new[] { "PMR3" }, repo.GetAllProvisional("u1", "Deposited", from, to).Select(d => d.PMRNo));
            Assert.Equal(new[] { "PMR1", "PMR2" }, repo.GetAllProvisional("u1", "inhand", from, to).Select(d => d.PMRNo));
            Assert.Equal(3, repo.GetAllProvisional("u1", "all", from, to).Count);
        }

        [Fact]
        public void UploadedSlipIsStoredOnTheUsersReceiptAndGivenBack()
        {
            var slip = new byte[] { 0xFF, 0xD8, 0, 1, 2, 0xFF, 0xD9 };
            // The slip is read from a stream and returned as Base64. The receipt's attachment name
            // gets the prefix of its deposit number, D1.
            Assert.Equal("success", repo.UploadFile("1", "u1", "slip.jpg", new System.IO.MemoryStream(slip)));
            Assert.Equal(slip, Convert.FromBase64String(repo.GetDepositedAttachment("1", "u1", "slip.jpg")));
            Assert.StartsWith("DepNo_D1_", new AppEntities().ProvisionalDetails.Single(p => p.ID == 1).AttachmentName);
            // Receipt 4 belongs to u2, so u1's upload is refused and the stored slip stays null.
            Assert.NotEqual("success", repo.UploadDepositedAttachment("4", "u1", "AAAA"));
            Assert.Null(new AppEntities().ProvisionalDetails.Single(p => p.ID == 4).DepositSlipBase64);
        }

        [Fact]
        public void StudentSearchFindsByEachTypeAndByReceiptNumber()
        {
            // The search value is trimmed and the search type is matched without regard to case. A
            // pmrno search answers from the receipt itself, with a dash for the register number,
            // and a name search finds nothing here.
            var student = Assert.Single(repo.GetStudentBySearch(" US001 ", "USID"));
            Assert.Equal(("Meera Das", "REG001", "PS001", "1"), (student.StudentName, student.RegNo, student.PSID, student.LRTStaus));
            Assert.Empty(repo.GetStudentBySearch("US002", "usid"));
            var byReceipt = Assert.Single(repo.GetStudentBySearch("PMR4", "pmrno"));
            Assert.Equal(("D", "-", "4"), (byReceipt.StudentName, byReceipt.RegNo, byReceipt.Mobile));
            Assert.Empty(repo.GetStudentBySearch("Meera Das", "name"));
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
            // u1's receipts created today are PMR1 (100, in hand) and PMR3 (400, deposited). PMR2
            // is from yesterday, so the total is 100 + 400 = 500.
            Assert.Equal((500m, 100m, 400m), (summary.ReceiptsAmount, summary.InHandAmount, summary.DepositedAmount));
        }
    }
}
