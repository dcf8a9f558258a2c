/*
 * Checks credentials against the stored users by matching Email and Password exactly.
 */
using System.Linq;

namespace TheChefDay.Models
{
    public static class SignInManager
    {
        public static bool PasswordSignIn(string Email, string Password)
        {
            ApplicationDbContext context = new ApplicationDbContext();
            // Returns false when no user matches both values.
            return context.Users.Any(u => u.Email == Email && u.Password == Password);
        }
    }
}
