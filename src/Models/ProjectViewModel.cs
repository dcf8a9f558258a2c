/*
 * Carries every list and single instance a view might need, covering chefs, users, bookings,
 * reviews and payments, so one model can serve pages that show several of these together.
 */
using System.Collections.Generic;

namespace TheChefDay.Models
{
    public class ProjectViewModel
    {
        public List<Chef> chefs { get; set; }
        public Chef chef { get; set; }

        public List<User> users { get; set; }
        public User user { get; set; }

        public List<Booking> bookings { get; set; }
        public Booking booking { get; set; }

        public List<Review> reviews { get; set; }
        public Review review { get; set; }

        public List<Payment> payments { get; set; }
        public Payment payment { get; set; }
    }
}
