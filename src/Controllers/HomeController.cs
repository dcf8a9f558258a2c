/*
 * Serves the public pages. Contact stores a visitor message, Chefs lists every chef, and
 * ChefDetail shows one chef by id.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TheChefDay.Models;

namespace TheChefDay.Controllers
{
    public class HomeController : Controller
    {
        ApplicationDbContext context = new ApplicationDbContext();
        
        public ActionResult Index()
        {
            
            return View();
        }
        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }
        public ActionResult Contact()
        {
            
            return View();
        }
        [HttpPost]
        public ActionResult Contact(Contacts model, FormCollection collection)
        {
            // The message comes from the raw "txtmsg" form field and replaces any value bound to
            // Msg.
            model.Msg = collection["txtmsg"];
           
            // The timestamp is set on the server when the message is saved.
            model.Date = DateTime.Now;
            context.Contacts.Add(model);
            context.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult Chefs()
        {
            // Returns all chefs in database order, with no sorting or paging.
            return View(context.Chefs.ToList());
        }
       
        public ActionResult Cuisines()
        {
            return View();
        }
        public ActionResult ChefDetail(int id)
        {
            // First throws when the id matches no chef.
            Chef model = context.Chefs.First(p => p.ChefID == id);
            return View(model);
        }
    }
}
