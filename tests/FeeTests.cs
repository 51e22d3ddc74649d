/*
 * Tests course lookups and the saving of provisional receipts against seeded courses. The lookups
 * are active courses of the user's centre, course names by stream and by text, and fee totals with
 * their taxes. SaveProvisional writes a receipt under a new PMR number and returns the fields for
 * the printed receipt, such as the centre, the amount in figures and in words, and the creator's
 * email.
 */
using System.Linq;
using Appdata.Model;
using Xunit;

namespace Appdata.Tests
{
    public class FeeTests
    {
        readonly DataRepository repo;

        public FeeTests()
        {
            TestDb.Reset();
            repo = new DataRepository();
        }

        [Fact]
        public void ActiveCoursesAreThoseOfTheUsersCentre()
        {
            var course = Assert.Single(repo.GetAllActiveCourse("u1"));
            // u1's centre has exactly one active course, and its TotalInstNo comes back as a byte.
            Assert.Equal(("C01MED26", 2, (byte)2), (course.CrsCode, course.StreamID, course.TotalInstNo));
        }

        [Fact]
        public void CourseNamesByStreamAreTheActiveCoursesOfThatStream()
        {
            var expected = new[] { "Medical Two Year", "Medical South" };
            Assert.Equal(expected, repo.GetCourseNameByStream(2, "Medical").Select(c => c.Text));
            Assert.Equal(expected, repo.GetCourseNamesByCourseName(2, "Medical").Select(c => c.Text));
            // Matching by course name narrows the stream's list to the names that contain the
            // given text.
            Assert.Equal(new[] { "Medical South" }, repo.GetCourseNamesByCourseName(2, "South").Select(c => c.Text));
        }

        [Fact]
        public void CourseFeeAddsTheCurrentTaxesOfEachPartOrOfItsInstalmentRow()
        {
            // 1000 + 18% + 5%, 2000 + 18% + 5%, instalment 1 (253): 5000 + 12% by its own row, 3000 + 18% + 5%
            var fee = repo._GetCourseFeeDetails("C01MED26");
            // 1230 + 2460 + 5600 + 3690 = 12980.
            Assert.Equal((true, 12980m, 2, "2026-27 Batch Medical Two Year"), (fee.Status, fee.TotalAmt, fee.TotalInstNo, fee.CourseName));

            var missing = repo._GetCourseFeeDetails("C01ENG26");
            // A course code with no fee details gives Status false and the message Fails.
            Assert.Equal((false, "Fails"), (missing.Status, missing.Message));
        }

        [Fact]
        public void SaveProvisionalStoresTheReceiptWithANewPmrNumber()
        {
            var first = Assert.Single(repo.SaveProvisional("C01MED26", "Nikhil", "9811111111", "Delhi", "Delhi", "", "n@example.com",
                "Cash", "", "", "", 12345678m, "", "", "u1", "Street 1", false, "B1", "R1"));
            // The amount is the figure followed by two spaces and INR. The words spell 12345678 in
            // the Indian system, followed by Only. with a trailing space.
            Assert.Equal(("North Centre", "-", "12345678  INR", "asha@example.com"), (first.Center, first.RegNo, first.Amount, first.CreatedByEmail));
            Assert.Equal("One Crore Twenty Three Lakh Forty Five Thousand Six Hundred Seventy Eight Only. ", first.AmountInWord);

            var second = repo.SaveProvisional("C01MED26", "Meera Das", "9800000001", "Delhi", "Delhi", "", "", "Cheque", "000123",
                "2026-12-01", "City Bank", 999.6m, "", "US001", "u2", "", false, "B1", "R2")[0];
            // 999.6 is rounded to 1000 before it is spelled. The student found by USID US001
            // supplies REG001, and u2 has no email, so CreatedByEmail is empty.
            Assert.Equal(("REG001", "North Centre", "One Thousand Only. ", ""), (second.RegNo, second.Center, second.AmountInWord, second.CreatedByEmail));

            var saved = new AppEntities().ProvisionalDetails.OrderBy(p => p.ID).ToList();
            Assert.Equal(new[] { first.PmrNo, second.PmrNo }, saved.Select(p => p.PMRNo));
            Assert.NotEqual(first.PmrNo, second.PmrNo);
            Assert.Equal(("Medical", "u1", 12345678m, "R1"), (saved[0].Stream, saved[0].CreatedBy, saved[0].Amount, saved[0].RefReceiptNo));
            // The cheque date text 2026-12-01 is stored as a parsed PayModeDate.
            Assert.Equal(new System.DateTime(2026, 12, 1), saved[1].PayModeDate);

            var unknown = repo.SaveProvisional("C01MED26", "Kabir", "9800000002", "Delhi", "Delhi", "", "", "Cash", "", "", "", 500m,
                "PS404", "US404", "u1", "", false, "B1", "R3")[0];
            // An unknown PSID and USID leave both the register number and the centre as a dash.
            Assert.Equal(("-", "-", "Five Hundred Only. "), (unknown.RegNo, unknown.Center, unknown.AmountInWord));
        }
    }
}
