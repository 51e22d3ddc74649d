/*
 * Checks DataRepository's account and lookup reads against a database that TestDb rebuilds from
 * schema.sql and seed.sql. The reads covered are password checks that return a role, user details
 * and centres, notifications, role menus, lookup lists, the latest app update and templates. The
 * expected values are those of the seeded rows.
 */
using System.Linq;
using Appdata.Model;
using Xunit;

namespace Appdata.Tests
{
    public class AccountTests
    {
        readonly DataRepository repo;

        /// <summary>
        /// xUnit creates a new instance for every test, so this constructor rebuilds the database
        /// and each test starts from the same seeded state.
        /// </summary>
        public AccountTests()
        {
            TestDb.Reset();
            repo = new DataRepository();
        }

        [Fact]
        public void ValidateGivesTheRoleOnlyForTheRightPassword()
        {
            // Validate returns the user's role id only when the password matches. A wrong password
            // and an unknown user both return 0.
            Assert.Equal(2, repo.Validate("u1", "secret"));
            Assert.Equal(0, repo.Validate("u1", "other"));
            Assert.Equal(0, repo.Validate("nobody", "secret"));
        }

        [Fact]
        public void UserDetailsHoldTheDefaultAndLinkedCentres()
        {
            var user = repo.GetUserDetails("u1");
            // CentersIds keeps the linked centres as one comma-separated string, separate from
            // DefCenterId.
            Assert.Equal(("Asha K", "asha.k", 2, "C01", "C02,C03"), (user.Name, user.UserName, user.RoleID, user.DefCenterId, user.CentersIds));
        }

        [Fact]
        public void UserCentresAreTheLinkedCentresAndTheDefaultOne()
        {
            // The linked centres C02 and C03 (South, East) come first, and the default centre C01
            // (North) comes last.
            Assert.Equal(new[] { "South Centre", "East Centre", "North Centre" }, repo.GetALLUserCenters("u1").Select(c => c.CenterName));
        }

        [Fact]
        public void NotificationsAreTheActiveOnesAfterTheLastIdGiven()
        {
            // After id 0 the result is notifications 1 and 3, so seeded notification 2 is not
            // counted as active. After id 1 only notification 3, titled Fees, remains.
            Assert.Equal(new[] { 1L, 3L }, repo.GetAllNotification(0).Select(n => n.NotificationId));
            Assert.Equal(new[] { "Fees" }, repo.GetAllNotification(1).Select(n => n.NotificationTitle));
        }

        [Fact]
        public void MenusAreTheActiveMenusOfTheRolesActiveSetsInOrder()
        {
            Assert.Equal(new[] { "Receipts", "Deposits" }, repo.GetAppMenus("u1").Select(m => m.MenuName));
            Assert.Equal(new[] { "TKT" }, repo.GetAppMenus("u2").Select(m => m.MenuCodeName));
        }

        [Fact]
        public void LookupsListStreamsPayModesSearchOptionsAndTheLatestUpdate()
        {
            Assert.Equal(new[] { "Engineering", "Medical" }, repo.GetAllStreams().Select(s => s.Stream));
            Assert.Equal(new[] { "Cash", "Cheque" }, repo.GetAllPayModeTypes().Select(p => p.PayModeType));
            Assert.Equal(new[] { "mobile", "usid" }, repo.GetSearchOption("student").Select(o => o.Value));
            var update = Assert.Single(repo.GetAppUpdates());
            Assert.Equal(("1.1", "/apps/billing-1.1.zip"), (update.AppVersion, update.AppPath));
        }

        [Fact]
        public void TemplatesAreFoundById()
        {
            Assert.Equal("Fee receipt", repo.GetTemplate(1).TemplateName);
            Assert.Equal("<p>Your receipt is attached.</p>", repo.GetMessageTemplate(1));
            // An unknown template id yields null instead of throwing.
            Assert.Null(repo.GetTemplate(2));
        }
    }
}
