/*
 * Holds a ticket as the list query reads it: brand, group and user come as names from their joined
 * tables, not as ids.
 */
using System;

namespace CRM.Models.Admin
{
    // One ticket of the ticket lists.
    public class TicketRow
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public string Brand { get; set; }
        public string Group { get; set; }
        public string User { get; set; }
        public string Status { get; set; }
        public DateTime Created { get; set; }
    }
}
