using System;

namespace TheChefDay.Models
{
    public class Booking
    {
        public int BookingID { get; set; }
        public int ChefID { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
