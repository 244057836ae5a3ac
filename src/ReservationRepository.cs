/*
 * Reads and deletes ticket reservations through Entity Framework, opening a fresh
 * Database1Entities context per call and disposing it before returning. Both list methods return
 * every ticket row, materialized with ToList while the context is still open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using eadfinal.Models;

namespace eadfinal.Models
{
    public class ReservationRepository:IReservationRepository
    {
        public List<ticket> ViewReservation()
        {
            
            using (Database1Entities db = new Database1Entities())
            {
                return db.tickets.ToList();
            }
            
        }
        public List<ticket> DeleteReservation()
        {

            using (Database1Entities db = new Database1Entities())
            {
                return db.tickets.ToList();
            }

        }
        public void onDelete(int Id)
        {
            using (Database1Entities db = new Database1Entities())
            {
                
                    // An Id with no match gives an empty list, so nothing is removed and no
                    // exception is thrown.
                    var res = db.tickets.Where(x => x.Id == Id).ToList();
                    db.tickets.RemoveRange(res);

                    db.SaveChanges();
                

            }
        }
    }
}
