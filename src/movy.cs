/*
 * Entity for one movie showing: name, date and time as strings, nullable fare, isValid and seats,
 * and the tickets booked against it.
 */
namespace eadfinal.Models
{
    using System;
    using System.Collections.Generic;
    
    public class movy
    {
        public movy()
        {
            // A new movy starts with an empty tickets set rather than null.
            this.tickets = new HashSet<ticket>();
        }
    
        public int Id { get; set; }
        public string movieName { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public Nullable<int> fare { get; set; }
        public Nullable<int> isValid { get; set; }
        public Nullable<int> seats { get; set; }
    
        public virtual ICollection<ticket> tickets { get; set; }
    }
}
