/*
 * Contract for one user's profile, looked up by user name string, plus their ticket history.
 */
using System.Collections.Generic;
using System.Web;
using eadfinal.Models;

namespace eadfinal.Models
{
    public interface IUserProfRepository
    {
        List<user> EditProfie(string s);
        void update(user s);

        List<user> viewProfile(string s);

        List<history> viewHistory(string s);
    }
}
