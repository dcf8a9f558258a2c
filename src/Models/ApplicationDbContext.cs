using System.Data.Entity;

namespace TheChefDay.Models
{
    [DbConfigurationType(typeof(MySql.Data.Entity.MySqlEFConfiguration))]
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext() : base("DefaultConnection") { }
        public DbSet<Chef> Chefs { get; set; }
        public DbSet<Contacts> Contacts { get; set; }
        public DbSet<Review> Reviews { get; set; }
        public DbSet<Booking> Bookings { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<RolesManager> RolesManager { get; set; }
        public DbSet<UserRolesManager> UserRolesManager { get; set; }
    }
}
