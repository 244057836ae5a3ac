/*
 * Declares booking steps: choosing a movy, entering ticket details, paying.
 */
using eadfinal.Models;
namespace eadfinal.Models
{
    public interface IBookingRepository
    {
        void onbooking(movy o);
        void oncustomerDetails(ticket o);
        void onpayment();
       
    }
}
