/*
 * Tests DataRepository's ticket and circular reads on seeded Status and Ticket rows. The reads are
 * ticket lists filtered by app, status, centre and date range with comment counts, and circulars
 * per user after a given ticket id. They also cover one circular's text with a full file address,
 * and the lists of ticket apps and statuses.
 */
using System;
using System.Linq;
using Appdata.Model;
using Xunit;

namespace Appdata.Tests
{
    public class TicketTests
    {
        // Helpdesk (app 60) tickets and circulars (app 53) of two centres, two statuses and two dates; ticket 5 comments on 1.
        const string Tickets = @"INSERT INTO Status (StatusId, StatusValue, Color, StatusOrder) VALUES (1, 'Open', 'red', 2),
            (2, 'Closed', 'green', 1), (3, 'On hold', 'blue', NULL);
            INSERT INTO Ticket (TicketId, AppId, StatusId, Title, Descriptions, FileLocation, RefTicketId, CenterId, CreatedBy, CreatedDate,
            IsRead, Approver) VALUES (1, '60', 1, 'Printer', 'Jammed', NULL, NULL, 'C01', 'u1', '2026-12-01 10:00:00', 0, 'ravi.m'),
            (2, '60', 2, 'Fan', '', NULL, NULL, 'C01', 'u1', '2026-12-01 11:00:00', 0, NULL),
            (3, '60', 1, 'Lights', '', NULL, NULL, 'C02', 'u2', '2026-12-01 12:00:00', 0, NULL),
            (4, '60', 1, 'Desk', '', NULL, NULL, 'C01', 'u1', '2026-12-05 10:00:00', 0, NULL),
            (5, '60', 1, 'Fixed soon?', '', NULL, 1, 'C01', 'u2', '2026-12-02 09:00:00', 0, NULL),
            (6, '53', 1, 'Holiday', 'Closed on Friday', '/files/holiday.pdf', NULL, 'C01', 'u2', '2026-12-01 09:00:00', 1, NULL),
            (7, '53', 2, 'Fees due', 'By the 10th', NULL, NULL, 'C01', 'u2', '2026-12-01 23:00:00', 0, NULL),
            (8, '53', 1, 'South only', '', NULL, NULL, 'C02', 'u2', '2026-12-01 09:00:00', 0, NULL),
            (9, '53', 1, 'Later', '', NULL, NULL, 'C01', 'u2', '2026-12-05 09:00:00', 0, NULL);";

        readonly DataRepository repo;

        public TicketTests()
        {
            TestDb.Reset(Tickets);
            repo = new DataRepository();
        }

        [Fact]
        public void TicketListKeepsTheAppsTicketsOfTheStatusCentreAndDates()
        {
            // Ticket 1 is the only open C01 helpdesk ticket on that day. Ticket 5 refers to it,
            // which makes its CommentCount 1.
            var ticket = Assert.Single(repo.GetTicketList("60", "2026-12-01", "2026-12-01", 1, "C01", "u1"));
            Assert.Equal((1, "Helpdesk", "North Centre", "Open", "red", 1, "ravi.m"),
                (ticket.TicketId, ticket.AppName, ticket.CenterName, ticket.StatusValue, ticket.Color, ticket.CommentCount, ticket.Approver));
            // Extending the range to 2026-12-05 adds ticket 4, created at 10:00 that day, so the
            // end date covers the whole day. Comment ticket 5 is listed too, while closed ticket 2
            // and C02 ticket 3 are not.
            Assert.Equal(new[] { 1, 4, 5 }, repo.GetTicketList("60", "2026-12-01", "2026-12-05", 1, "C01", "u1").Select(t => t.TicketId));
        }

        [Fact]
        public void CircularsAreTheUsersCentresAfterTheTicketGiven()
        {
            var circulars = repo.GetCircular(0, "u1", "2026-12-01", "2026-12-01");
            // u1 gets circulars 6 and 7 of C01 of both statuses, and 7 at 23:00 shows that the
            // last day counts to its end. Circular 8 of C02 is not included.
            Assert.Equal(new[] { 6, 7 }, circulars.Select(c => c.TicketId));
            // ticketStatus carries the status id, and the stored 1 in IsRead becomes true.
            Assert.Equal(("North Centre", "red", 1, true), (circulars[0].CenterName, circulars[0].Color, circulars[0].ticketStatus, circulars[0].IsRead));
            // Passing 6 keeps only circulars with a higher ticket id.
            Assert.Equal(new[] { 7 }, repo.GetCircular(6, "u1", "2026-12-01", "2026-12-01").Select(c => c.TicketId));
            Assert.Equal(new[] { 8 }, repo.GetCircular(0, "u2", "2026-12-01", "2026-12-05").Select(c => c.TicketId));
        }

        [Fact]
        public void CircularByTicketIdGivesItsTextAndFileAddress()
        {
            var circular = Assert.Single(repo.GetCircularByTicketId(6));
            // CreatedDate is the stored time turned to text with DateTime.ToString, so its form
            // follows the current culture.
            Assert.Equal(("Holiday", "Closed on Friday", new DateTime(2026, 12, 1, 9, 0, 0).ToString()), (circular.Title, circular.Description, circular.CreatedDate));
            Assert.StartsWith("http://", circular.FileLocation);
            // A stored path is prefixed with an http address ending in port 1313. A null path
            // becomes an empty string, and an unknown id gives an empty list.
            Assert.EndsWith(":1313/files/holiday.pdf", circular.FileLocation);
            Assert.Equal("", repo.GetCircularByTicketId(7)[0].FileLocation);
            Assert.Empty(repo.GetCircularByTicketId(99));
        }

        [Fact]
        public void TicketAppsAndStatusesAreListedWithStatusesInOrder()
        {
            Assert.Equal(new[] { "Billing", "Circulars", "Helpdesk" }, repo.GetTicketAppDetails("u1").Select(a => a.AppName));
            // Statuses sort by StatusOrder, and a status with no order is given 999 and so comes
            // last.
            Assert.Equal(new[] { ("Closed", 1), ("Open", 2), ("On hold", 999) }, repo.GetAllTicketStatus().Select(s => (s.StatusValue, s.StatusOrder)));
        }
    }
}
