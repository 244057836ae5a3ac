/*
 * Contract for listing all ticket reservations and deleting one by Id.
 */
using System.Collections.Generic;
using System.Web;

namespace eadfinal.Models
{
    public interface IReservationRepository
    {
        List<ticket> ViewReservation();
        List<ticket> DeleteReservation();
        void onDelete(int Id);
    }
}
