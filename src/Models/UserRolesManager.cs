/*
 * A link row that pairs a user id string with a RolesManager Id.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace TheChefDay.Models
{
    public class UserRolesManager
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public int RoleId { get; set; }
    }
}
