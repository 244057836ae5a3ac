/*
 * Entity for an account; age is stored as a string, and UserRepository.onAdd sets category to
 * "user".
 */
namespace eadfinal.Models
{
    public class user
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string password { get; set; }
        public string userName { get; set; }
        public string age { get; set; }
        public string category { get; set; }
        public string email { get; set; }
        public string userId { get; set; }
        public string image { get; set; }
    }
}
