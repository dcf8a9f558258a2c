using System;

namespace TheChefDay.Models
{
    public class Contacts
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Msg { get; set; }
        public DateTime Date { get; set; }
    }
}
