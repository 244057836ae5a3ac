/*
 * Contract for administering user accounts: listing, searching, editing, adding and deleting them,
 * with edits and deletes keyed on the integer Id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using eadfinal.Models;
namespace eadfinal.Models
{
    public interface IUserRepository
    {
        List<user> ViewUser();
        List<user> searchById(String id);
        List<user> DeleteUser();
        void onDelete(int Id);

        List<user> onEdit(int Id);
        void update(user s);
        List<user> EditUser();
        void onAdd(user s);
    }

}
