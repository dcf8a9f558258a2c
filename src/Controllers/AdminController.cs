/*
 * Admin-only MVC controller that manages chef records and visitor contact messages through a
 * single ApplicationDbContext created per controller instance. List actions sort by descending
 * key, and detail actions show one record by id. Create and edit save an optional uploaded picture
 * under ~/Images with a GUID file name and store a relative path on the chef. Delete actions
 * remove the record and redirect back to their list. IsImage is internal static so ChefController
 * can use the same extension check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TheChefDay.Models;
using System.IO;
namespace TheChefDay.Controllers
{
    [Authorize(Roles = "Admin")]
    public class AdminController : Controller
    {
        /// <summary>
        /// Every action reads and saves through this context, so changes to entities it has loaded
        /// are written on SaveChanges.
        /// </summary>
        ApplicationDbContext context = new ApplicationDbContext();
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult ChefList()
        {
            // Sorted by ChefID descending, so higher ids appear first.
            List<Chef> c = context.Chefs.OrderByDescending(p => p.ChefID).ToList();
            return View(c);
        }
        public ActionResult ChefDetail(int id)
        {
            // First throws InvalidOperationException when no chef has this id.
            Chef s = context.Chefs.First(o => o.ChefID == id);
            return View(s);
        }
        public ActionResult AddChef()
        {
            return View();
        }
        [HttpPost]
        public ActionResult AddChef(Chef model, HttpPostedFileBase file)
        {
            // If no file is posted or the extension fails IsImage, Image keeps whatever value the
            // form bound.
            if (file != null && IsImage(file.FileName))
            {
                // A GUID name stops uploads from overwriting each other; for example "photo.PNG"
                // becomes a GUID followed by ".PNG", keeping the original extension's case.
                string _FileName = Guid.NewGuid() + Path.GetExtension(file.FileName);
                string _path = System.IO.Path.Combine(Server.MapPath("~/Images/"), _FileName);
                file.SaveAs(_path);
                // The stored path goes two folders up, so views resolve the picture relative to
                // their own URL.
                model.Image = "../../Images/" + _FileName;

            }
            // CreatedAt is set on the server, replacing any posted value.
            model.CreatedAt = DateTime.Now;
            context.Chefs.Add(model);
            context.SaveChanges();
            return RedirectToAction("ChefList");
        }
        public ActionResult EditChef(int id)
        {
            Chef model = context.Chefs.FirstOrDefault(c => c.ChefID == id);
            return View(model);
        }
        [HttpPost]
        public ActionResult EditChef(int id, Chef model, HttpPostedFileBase file)
        {
            // The stored entity is loaded and only the fields copied below change, so Name, UserID
            // and CreatedAt keep their database values.
            Chef c = context.Chefs.FirstOrDefault(p => p.ChefID == id);
            if (file != null && IsImage(file.FileName))
            {
                string _FileName = Guid.NewGuid() + Path.GetExtension(file.FileName);
                string _path = System.IO.Path.Combine(Server.MapPath("~/Images/"), _FileName);
                file.SaveAs(_path);
                c.Image = "../../Images/" + _FileName;

            }

            c.CuisineSpecialty = model.CuisineSpecialty;
            c.Bio = model.Bio;
            c.ExperienceYears = model.ExperienceYears;
            c.Language = model.Language;
            c.Pricing = model.Pricing;
            context.SaveChanges();
            return RedirectToAction("ChefList");
        }
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult DeleteChef(int id)
        {
            Chef model = context.Chefs.FirstOrDefault(c => c.ChefID == id);
            context.Chefs.Remove(model);
            context.SaveChanges();
            return RedirectToAction("ChefList");
        }
        public ActionResult ContactList()
        {

            List<Contacts> C = context.Contacts.OrderByDescending(p => p.Id).ToList();
            return View(C);
        }

        public ActionResult ContactDetail(int id)
        {
            Contacts s = context.Contacts.First(o => o.Id == id);
            return View(s);
        }
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult DeleteContact(int id)
        {
            Contacts model = context.Contacts.FirstOrDefault(c => c.Id == id);
            context.Contacts.Remove(model);
            context.SaveChanges();
            return RedirectToAction("ContactList");
        }
        /// <summary>
        /// The extension is lower-cased before comparison, so "a.JPG" passes, while "a.bmp" or a
        /// name with no extension (GetExtension gives "") fails.
        /// </summary>
        internal static bool IsImage(string FileName) => new[] { ".jpg", ".jpeg", ".png", ".gif" }.Contains(Path.GetExtension(FileName).ToLower());
    }
}
