using System;

namespace TheChefDay.Models
{
    public class Review
    {
        public int ReviewID { get; set; }
        public int ChefID { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
