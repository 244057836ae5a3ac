/*
 * Collects a booking in two calls, first the show and then the customer's ticket, and on payment
 * saves that ticket linked to the show.
 */
using System.Linq;
using eadfinal.Models;
namespace eadfinal.Models
{
    public class BookingRepository:IBookingRepository
    {
        movy show;
        ticket booking;

        public void onbooking(movy o)
        {
            show = o;
        }

        public void oncustomerDetails(ticket o)
        {
            booking = o;
        }

        public void onpayment()
        {
            using (Database1Entities db = new Database1Entities())
            {
                // Only Id is taken from the passed show, and the fare comes from the stored row.
                // First throws if no row matches.
                var mov = db.movies.First(x => x.Id == show.Id);
                booking.sheduleId = mov.Id;
                booking.payment = booking.quantity * mov.fare;
                db.tickets.Add(booking);
                db.SaveChanges();
            }
        }
    }
}
