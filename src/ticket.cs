/*
 * Entity for one booking, tied to a showing through sheduleId, which viewHistory joins to movy.Id;
 * movy is its navigation property.
 */
namespace eadfinal.Models
{
    using System;
    
    public class ticket
    {
        public int Id { get; set; }
        public string custumerName { get; set; }
        public Nullable<int> sheduleId { get; set; }
        public Nullable<int> quantity { get; set; }
        public Nullable<int> payment { get; set; }
        public string email { get; set; }
        public Nullable<int> seatNo { get; set; }
    
        public virtual movy movy { get; set; }
    }
}
