/*
 * Stores and reads movie showings through Entity Framework, each method creating and disposing its
 * own Database1Entities context. ViewSchedule and deleteShedule both return the full movies table;
 * onAdd inserts a caller-built movy and onDelete removes rows by Id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using eadfinal.Models;
namespace eadfinal.Models
{
    public class ScheduleRepository:IScheduleRepository
    {
        public List<movy> ViewSchedule()
        {
            List<movy> ans;
            using (Database1Entities db = new Database1Entities())
            {
                 // ToList runs the query now, so the list outlives the context disposed below.
                 ans = db.movies.ToList();
            }
            return ans;
        }
        public void onAdd(movy s)
        {
            using (Database1Entities db = new Database1Entities())
            {
                db.movies.Add(s);
                // Add attaches the caller's object, so the row is written only here at
                // SaveChanges.
                db.SaveChanges();
            }
        }
        
            public List<movy> deleteShedule()
            {
                List<movy> ans;
                using (Database1Entities db = new Database1Entities())
                {
                    ans = db.movies.ToList();
                }
                return ans;
            }

        public void onDelete(int id)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // An Id with no match gives an empty list, leaving the table unchanged.
                var ans = db.movies.Where(x => x.Id == id).ToList();
                db.movies.RemoveRange(ans);
                db.SaveChanges();
            }
        }
    }
}
