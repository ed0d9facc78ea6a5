namespace CRM.Models.Admin
{
    // One row of Ticket Analytics: a brand, group or user and its tickets by last status.
    public class TicketCount
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public long Open { get; set; }
        public long Pending { get; set; }
        public long Closed { get; set; }
    }
}
