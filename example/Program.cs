/*
 * Runs a sample session against the database: it creates the schema, adds two shows and a user,
 * and books two seats on the first show. It then prints the schedule, the user's profile and the
 * booking history.
 */
using System;
using eadfinal.Models;

using (Database1Entities db = new Database1Entities())
{
    // EnsureCreated builds the tables from the model only when the database has none, and it does
    // not alter an existing schema.
    db.Database.EnsureCreated();
}

var schedule = new ScheduleRepository();
var show = new movy { movieName = "The Long Night", date = "2026-12-20", time = "18:00", fare = 400, isValid = 1, seats = 100 };
schedule.onAdd(show);
schedule.onAdd(new movy { movieName = "Morning Tide", date = "2026-12-21", time = "11:00", fare = 300, isValid = 1, seats = 80 });

new UserRepository().onAdd(new user { userName = "sara", password = "secret", name = "Sara Khan", email = "sara@example.com", age = "25" });

// The repository holds state between calls, so onbooking and oncustomerDetails must come before
// onpayment. The ticket is then stored with payment 2 × 400 = 800.
IBookingRepository booking = new BookingRepository();
booking.onbooking(show);
booking.oncustomerDetails(new ticket { custumerName = "sara", email = "sara@example.com", quantity = 2, seatNo = 14 });
booking.onpayment();

Console.WriteLine("Schedule:");
foreach (var m in schedule.ViewSchedule())
    Console.WriteLine($"  {m.Id} {m.movieName} {m.date} {m.time} fare {m.fare}");

var profiles = new UserProfRepository();
Console.WriteLine("Profile:");
foreach (var u in profiles.viewProfile("sara"))
    Console.WriteLine($"  {u.userName} {u.name} {u.email} ({u.category})");

Console.WriteLine("History:");
foreach (var h in profiles.viewHistory("sara"))
    Console.WriteLine($"  {h.m.movieName} {h.m.date} {h.m.time}: {h.t.quantity} seats, seat {h.t.seatNo}, paid {h.t.payment}");
