/*
 * Lets a signed-in user view and edit the chef record linked to their identity. ChefProfile finds
 * the chef whose UserID matches the current user and gathers that chef's reviews and bookings into
 * a ProjectViewModel. The edit POST looks the chef up by both ChefID and UserID before copying
 * form fields, and it reuses AdminController.IsImage for uploads.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Security.Claims;
using Microsoft.AspNet.Identity;
using TheChefDay.Models;
using System.IO;
namespace TheChefDay.Controllers
{
    [Authorize]
    public class ChefController : Controller
    {
        ApplicationDbContext context = new ApplicationDbContext();
        public ActionResult ChefProfile()
        {
            if (Request.IsAuthenticated)
            {
                var UserId = User.Identity.GetUserId();
                ProjectViewModel model = new ProjectViewModel();
                // First throws if the signed-in user has no chef record.
                model.chef = context.Chefs.First(s => s.UserID == UserId);
                // Reviews and bookings are filtered by the chef's ChefID and shown newest first by
                // CreatedAt.
                model.reviews = context.Reviews.Where(i => i.ChefID == model.chef.ChefID).OrderByDescending(y => y.CreatedAt).ToList();
                model.bookings = context.Bookings.Where(p => p.ChefID == model.chef.ChefID).OrderByDescending(y => y.CreatedAt).ToList();
                ViewBag.UserId = model.chef.UserID;
                return View(model);
            }
            else
            {
                return RedirectToAction("Login", "account");
            }

        }

        public ActionResult EditChefDetail(int id)
        {
            Chef model = context.Chefs.First(p => p.ChefID == id);
            return View(model);
        }
        [HttpPost]
        public ActionResult EditChefDetail(int ChefID, Chef model, FormCollection collection, HttpPostedFileBase file)
        {
            var UserId = User.Identity.GetUserId();
            // Matching on UserID as well as ChefID means a posted id belonging to another user
            // finds no row, and First throws instead of editing it.
            Chef chefDetails = context.Chefs.First(p => p.ChefID == ChefID && p.UserID == UserId);
            if (file != null && AdminController.IsImage(file.FileName))
            {
                var extension = Path.GetExtension(file.FileName);
                string _FileName = Guid.NewGuid().ToString() + extension;


                string _path = System.IO.Path.Combine(Server.MapPath("~/Images/"), _FileName);
                file.SaveAs(_path);
                chefDetails.Image = "../../Images/" + _FileName;

            }

            // ExperienceYears is not copied here, so it keeps its stored value; Name is copied,
            // unlike the admin edit.
            chefDetails.Name = model.Name;
            chefDetails.Bio = model.Bio;
            chefDetails.Pricing = model.Pricing;
            chefDetails.Language = model.Language;
            chefDetails.CuisineSpecialty = model.CuisineSpecialty;
            context.SaveChanges();
            return RedirectToAction("ChefProfile");
        }
    }
}
