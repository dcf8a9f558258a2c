/*
 * A named role, matched by Name in UserManager to get its Id.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace TheChefDay.Models
{
    public class RolesManager
    {
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
