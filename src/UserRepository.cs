/*
 * Administers all user accounts through Entity Framework, opening a new Database1Entities context
 * per call. ViewUser, DeleteUser and EditUser each return every user row; searchById and onEdit
 * return filtered lists for display or editing, while update, onAdd and onDelete write their
 * changes at once with SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using eadfinal.Models;
namespace eadfinal.Models
{
    public class UserRepository:IUserRepository
    {
       public List<user> searchById(string id)
        {
            using (Database1Entities db = new Database1Entities())
            {
               
                    // The id argument is compared with userName, not with Id; no match gives an
                    // empty list.
                    return db.users.Where(x => x.userName == id).ToList();
            }
        }
        public List<user> ViewUser()
        {

            using (Database1Entities db = new Database1Entities())
            {
                return db.users.ToList();
            }

        }
        public List<user> DeleteUser()
        {

            using (Database1Entities db = new Database1Entities())
            {
                return db.users.ToList();
            }

        }
        public void onDelete(int Id)
        {
            using (Database1Entities db = new Database1Entities())
            {

                // An unknown Id removes nothing, and SaveChanges then has no pending changes.
                var res = db.users.Where(x => x.Id == Id).ToList();
                db.users.RemoveRange(res);

                db.SaveChanges();


            }
        }



        public List<user> onEdit(int Id)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // Returns a list rather than one user, empty when the Id has no row.
                return db.users.Where(x => x.Id == Id).ToList();
            }
        }
        
            public void update(user s)
            {
            using (Database1Entities db = new Database1Entities())
            {
                // First throws InvalidOperationException if no row has s.Id. Unlike
                // UserProfRepository.update, this copies userName but not image; category and age
                // are left untouched.
                var UserEdit = db.users.First(y => y.Id == s.Id);
                UserEdit.userName = s.userName;
                UserEdit.password = s.password;
                UserEdit.name = s.name;
                UserEdit.email = s.email;
                db.SaveChanges();
            }

            }

            public List<user> EditUser()
            {
                using (Database1Entities db = new Database1Entities())
                {
                    return db.users.ToList();
                }
            }
    

        public void onAdd(user s)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // Every account added here gets category "user", overwriting whatever the caller
                // set.
                s.category = "user";
                db.users.Add(s);
                db.SaveChanges();
            }
        }
    }
    }
