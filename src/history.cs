/*
 * Pairs a ticket t with its show m for booking history.
 */
namespace eadfinal.Models
{
    public class history
    {
        public ticket t { get; set; }
        public movy m { get; set; }
    }
}
