/*
 * Serves a single user's own profile and booking history, matching the account by its userName
 * string. Profile reads return a list that is empty when no account has that name; update writes
 * edited fields back by Id; viewHistory joins tickets to movies so each booking carries its
 * showing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using eadfinal.Models;
namespace eadfinal.Models
{
    public class UserProfRepository:IUserProfRepository
    {
        public List<user> EditProfie(string s)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // EditProfie and viewProfile run the same query and return the same rows.
                return db.users.Where(x => x.userName == s).ToList();
            }
            
        }

        public void update(user s)
        {
            using (Database1Entities db = new Database1Entities()) 
           
                {
                                        // First throws InvalidOperationException when no user has
                                        // s.Id; only name, password, image and email are copied,
                                        // so userName, age and category stay as stored.
                                        var UserEdit = db.users.First(y => y.Id == s.Id);
                                        UserEdit.name = s.name;
                                        UserEdit.password = s.password;
                                        UserEdit.image = s.image;
                    UserEdit.email = s.email;
                    db.SaveChanges();
                                      
                }
            
        }
        public List<user> viewProfile(string s)
        {
            using (Database1Entities db = new Database1Entities())
            {
                return db.users.Where(x => x.userName == s).ToList();
            }
        }

        public List<history> viewHistory(string s)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // Inner join on sheduleId: tickets with a null sheduleId or no matching movie are
                // dropped, and each history pairs ticket t with its movie m.
                var bookings = from x in db.tickets join a in db.movies on x.sheduleId equals a.Id where x.custumerName == s select new history { t = x, m = a };
                return bookings.ToList();

            }
        }
    }
}
