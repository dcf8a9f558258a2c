/*
 * Assigns roles to users and reads them back, using UserRolesManager rows that pair a user id with
 * a role id. Each method opens its own context.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;


namespace TheChefDay.Models
{
    public static class UserManager
    {
        public static void AddToRole(string UserId, string Role)
        {
            ApplicationDbContext context = new ApplicationDbContext();

            UserRolesManager userRole = new UserRolesManager();
            userRole.UserId = UserId;
            // First throws if no role has this name, and in that case nothing is saved.
            userRole.RoleId = context.RolesManager.First(r => r.Name == Role).Id;
            context.UserRolesManager.Add(userRole);
            context.SaveChanges();

        }

        public static string GetRole(string UserId)
        {
            ApplicationDbContext context = new ApplicationDbContext();
            // Only the user's first role row is used, and this throws if the user has no role.
            int roleId = context.UserRolesManager.First(r => r.UserId == UserId).RoleId;
            return context.RolesManager.First(r => r.Id == roleId).Name;
        }
    }
}
