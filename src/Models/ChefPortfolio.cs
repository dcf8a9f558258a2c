/*
 * One media item in a chef's portfolio, joined to its chef through ChefID.
 */
using System;

namespace TheChefDay.Models
{
    public class ChefPortfolio
    {
        public int PortfolioID { get; set; }
        public int ChefID { get; set; }
        public string MediaType { get; set; }
        public string MediaURL { get; set; }
        public string Description { get; set; }
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// The navigation property matches ChefID.
        /// </summary>
        public virtual Chef Chef { get; set; }
    }
}
