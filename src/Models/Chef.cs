/*
 * Plain data for one chef: the profile, pricing and specialty, plus the UserID string that ties it
 * to an account.
 */
using System;

namespace TheChefDay.Models
{
    public class Chef
    {
        public int ChefID { get; set; }
        public string UserID { get; set; }
        public string Name { get; set; }
        public string Bio { get; set; }
        public int ExperienceYears { get; set; }
        public string CuisineSpecialty { get; set; }
        public decimal Pricing { get; set; } 
        public string Language { get; set; }
        public string Image { get; set; }
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// The setter is internal, so only code in the same assembly can assign this object.
        /// </summary>
        public object ApplicationUser { get; internal set; }
    }
}
