/*
 * Integration tests that run the repositories against a real PostgreSQL database, by default a
 * separate test database. Helpers insert shows, users and tickets with unique names. Each test
 * checks only its own rows with Contains, DoesNotContain or Single, so rows left by earlier runs
 * don't change the results.
 */
using System;
using System.Linq;
using eadfinal.Models;
using Xunit;

namespace eadfinal.Tests
{
    // One class, so that no two tests run at once on the one database.
    public class RepositoryTests
    {
        /// <summary>
        /// Runs once before any test. It sets the connection only if none is configured, then
        /// creates the schema so the first test finds the tables.
        /// </summary>
        static RepositoryTests()
        {
            if (Environment.GetEnvironmentVariable("Database1Entities") == null)
                Environment.SetEnvironmentVariable("Database1Entities", "Host=localhost;Database=Database1Tests;Username=postgres;Password=postgres");
            using (Database1Entities db = new Database1Entities())
            {
                db.Database.EnsureCreated();
            }
        }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID, for example show3f9a0c12, so names stay
        /// distinct on a database that is never cleared.
        /// </summary>
        static string Unique(string s) => s + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Saves a show through ScheduleRepository, and callers then use show.Id from the saved
        /// object.
        /// </summary>
        static movy AddShow(int fare)
        {
            var show = new movy { movieName = Unique("show"), date = "2026-12-20", time = "18:00", fare = fare, isValid = 1, seats = 50 };
            new ScheduleRepository().onAdd(show);
            return show;
        }

        static user Register(string category)
        {
            var u = new user { userName = Unique("user"), password = "pw", name = "Name", email = "a@b.c", age = "30", category = category, image = "a.png" };
            new UserRepository().onAdd(u);
            return u;
        }

        /// <summary>
        /// Inserts a one-seat ticket directly, bypassing BookingRepository, with payment equal to
        /// the show's fare.
        /// </summary>
        static ticket AddTicket(movy show, string customer)
        {
            var t = new ticket { custumerName = customer, sheduleId = show.Id, quantity = 1, payment = show.fare, email = "a@b.c", seatNo = 7 };
            using (Database1Entities db = new Database1Entities())
            {
                db.tickets.Add(t);
                db.SaveChanges();
            }
            return t;
        }

        [Fact]
        public void Schedule_AddViewDelete()
        {
            var repo = new ScheduleRepository();
            var first = AddShow(400);
            var second = AddShow(300);
            Assert.Contains(repo.ViewSchedule(), m => m.Id == first.Id && m.movieName == first.movieName && m.fare == 400);
            Assert.Contains(repo.deleteShedule(), m => m.Id == second.Id);

            // Deleting the same Id twice checks that removing a missing show does not throw. The
            // second show must survive.
            repo.onDelete(first.Id);
            repo.onDelete(first.Id);

            Assert.DoesNotContain(repo.ViewSchedule(), m => m.Id == first.Id);
            Assert.Contains(repo.deleteShedule(), m => m.Id == second.Id);
        }

        [Fact]
        public void Reservations_ViewDelete()
        {
            var repo = new ReservationRepository();
            var show = AddShow(250);
            var kept = AddTicket(show, Unique("c"));
            var gone = AddTicket(show, Unique("c"));
            Assert.Contains(repo.ViewReservation(), t => t.Id == gone.Id && t.sheduleId == show.Id);
            Assert.Contains(repo.DeleteReservation(), t => t.Id == kept.Id);

            // The same double delete is applied to reservations, and the kept ticket on the same
            // show must remain.
            repo.onDelete(gone.Id);
            repo.onDelete(gone.Id);

            Assert.DoesNotContain(repo.ViewReservation(), t => t.Id == gone.Id);
            Assert.Contains(repo.DeleteReservation(), t => t.Id == kept.Id);
        }

        [Fact]
        public void Users_RegisterAsUser_ViewAndSearchByUserName()
        {
            var repo = new UserRepository();
            // Registered as admin, yet the test expects category user to be stored and searchById
            // to match by userName.
            var u = Register("admin");
            Register("user");

            Assert.Contains(repo.ViewUser(), x => x.Id == u.Id && x.category == "user");
            Assert.Contains(repo.EditUser(), x => x.Id == u.Id);
            Assert.Contains(repo.DeleteUser(), x => x.Id == u.Id);
            Assert.Equal(u.Id, Assert.Single(repo.searchById(u.userName)).Id);
        }

        [Fact]
        public void Users_EditThenDelete()
        {
            var repo = new UserRepository();
            var u = Register("user");
            // The edit renames the user, so the old userName must no longer be found while the Id
            // stays the same.
            var edit = Assert.Single(repo.onEdit(u.Id));
            edit.userName = Unique("renamed");
            edit.password = "new";
            edit.name = "New Name";
            edit.email = "new@b.c";

            repo.update(edit);

            var saved = Assert.Single(repo.searchById(edit.userName));
            Assert.Equal((u.Id, "new", "New Name", "new@b.c"), (saved.Id, saved.password, saved.name, saved.email));
            Assert.Empty(repo.searchById(u.userName));

            repo.onDelete(u.Id);
            repo.onDelete(u.Id);

            Assert.DoesNotContain(repo.ViewUser(), x => x.Id == u.Id);
        }

        [Fact]
        public void Profile_ViewAndUpdate_KeepsUserName()
        {
            var repo = new UserProfRepository();
            var u = Register("user");
            Assert.Equal(u.Id, Assert.Single(repo.viewProfile(u.userName)).Id);
            var edit = Assert.Single(repo.EditProfie(u.userName));
            edit.userName = Unique("other");
            edit.name = "New Name";
            edit.password = "new";
            edit.image = "new.png";
            edit.email = "new@b.c";

            repo.update(edit);

            // After update the row is still found under the old userName with the new fields, and
            // the new userName finds nothing. The profile update must therefore keep userName.
            var saved = Assert.Single(repo.viewProfile(u.userName));
            Assert.Equal((u.Id, "New Name", "new", "new.png", "new@b.c"), (saved.Id, saved.name, saved.password, saved.image, saved.email));
            Assert.Empty(repo.viewProfile(edit.userName));
        }

        [Fact]
        public void History_ShowsOnlyTheCustomersOwnTicketsWithTheirShows()
        {
            var customer = Unique("c");
            var a = AddShow(100);
            var b = AddShow(200);
            var mine1 = AddTicket(a, customer);
            var mine2 = AddTicket(b, customer);
            // A ticket for another customer on the same show must not appear in this history.
            AddTicket(a, Unique("c"));

            var history = new UserProfRepository().viewHistory(customer);

            Assert.Equal(new[] { mine1.Id, mine2.Id }, history.Select(h => h.t.Id).OrderBy(x => x));
            // Every pair must join the ticket to the show named by its sheduleId.
            Assert.All(history, h => Assert.Equal(h.t.sheduleId, h.m.Id));
        }

        [Fact]
        public void Booking_ChargesQuantityTimesTheStoredFare()
        {
            var show = AddShow(400);
            var customer = Unique("c");
            IBookingRepository booking = new BookingRepository();
            // The passed fare of 1 differs from the stored 400, so the payment shows that the
            // stored fare is used: 3 × 400 = 1200.
            booking.onbooking(new movy { Id = show.Id, fare = 1 });
            booking.oncustomerDetails(new ticket { custumerName = customer, email = "a@b.c", quantity = 3, seatNo = 12 });

            booking.onpayment();

            // Filtering on the unique customer name isolates this ticket among all reservations.
            var t = Assert.Single(new ReservationRepository().ViewReservation(), x => x.custumerName == customer);
            Assert.Equal((show.Id, 1200, 3, 12), (t.sheduleId, t.payment, t.quantity, t.seatNo));
            Assert.Equal(show.movieName, Assert.Single(new UserProfRepository().viewHistory(customer)).m.movieName);
        }
    }
}
