/*
 * Contract for adding, listing and deleting movy showings, each holding date, time, fare and
 * seats.
 */
using System.Collections.Generic;
using System.Web;
using eadfinal.Models;

namespace eadfinal.Models
{
    public interface IScheduleRepository
    {
        void onAdd(movy s);
        List<movy> ViewSchedule();
        
        List<movy> deleteShedule();
        
        void onDelete(int id);
        
    }
}
