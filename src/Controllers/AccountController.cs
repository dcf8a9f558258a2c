using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Security.Claims;
using Microsoft.AspNet.Identity;
using TheChefDay.Models;

namespace TheChefDay.Controllers
{
    public class AccountController : Controller
    {
        ApplicationDbContext context = new ApplicationDbContext();
        public ActionResult Register()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Register(User model)
        {
            model.Id = Guid.NewGuid().ToString();
            context.Users.Add(model);
            context.Chefs.Add(new Chef { UserID = model.Id, Name = model.Name, CreatedAt = DateTime.Now });
            context.SaveChanges();
            UserManager.AddToRole(model.Id, "Chef");
            return RedirectToAction("Login");
        }
        public ActionResult Login()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Login(string Email, string Password)
        {
            if (!SignInManager.PasswordSignIn(Email, Password))
            {
                ViewBag.Message = "Wrong e-mail or password.";
                return View();
            }
            var UserId = context.Users.First(u => u.Email == Email && u.Password == Password).Id;
            var Role = UserManager.GetRole(UserId);
            var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, UserId), new Claim(ClaimTypes.Role, Role) }, DefaultAuthenticationTypes.ApplicationCookie);
            HttpContext.GetOwinContext().Authentication.SignIn(identity);
            if (Role == "Admin")
            {
                return RedirectToAction("Index", "Admin");
            }
            return RedirectToAction("ChefProfile", "Chef");
        }
    }
}
