/*
 * Signs users in and out and changes their password against the users table. Session["UserName"]
 * marks a signed-in user: Login sets it, the Login page abandons it, and ChangePassword and the
 * Admin area's controller check it. Both successful posts redirect to Ticket Analytics, and the
 * password change leaves a message in TempData for that next page to read.
 */
using System.Web.Mvc;
using CRM.Models;
using Npgsql;

namespace CRM.Controllers
{
    public class HomeController : Controller
    {
        // The sign-in page; the Logout link lands here too, so it ends the session.
        public ActionResult Login()
        {
            Session.Abandon();
            return View();
        }

        [HttpPost]
        public ActionResult Login(string userName, string password)
        {
            using (var con = Db.Open())
            using (var cmd = new NpgsqlCommand("SELECT name FROM users WHERE name = @name AND password = @password", con))
            {
                cmd.Parameters.AddWithValue("name", userName ?? "");
                cmd.Parameters.AddWithValue("password", password ?? "");
                // The query returns the name only when both name and password match a row;
                // otherwise ExecuteScalar yields null and the form is shown again with a message.
                var name = cmd.ExecuteScalar();
                if (name != null)
                {
                    Session["UserName"] = name;
                    return RedirectToAction("TicketAnalytics", "TicketsAdmin", new { area = "Admin" });
                }
            }
            ViewBag.Message = "The user name or password is wrong.";
            return View();
        }

        public ActionResult ChangePassword()
        {
            if (Session["UserName"] == null)
                return RedirectToAction("Login");
            return View();
        }

        [HttpPost]
        public ActionResult ChangePassword(string currentPassword, string newPassword)
        {
            if (Session["UserName"] == null)
                return RedirectToAction("Login");
            // An empty new password is refused before the database is touched.
            if (string.IsNullOrEmpty(newPassword))
            {
                ViewBag.Message = "Enter a new password.";
                return View();
            }
            using (var con = Db.Open())
            using (var cmd = new NpgsqlCommand("UPDATE users SET password = @newPassword WHERE name = @name AND password = @currentPassword", con))
            {
                cmd.Parameters.AddWithValue("newPassword", newPassword);
                cmd.Parameters.AddWithValue("name", Session["UserName"]);
                cmd.Parameters.AddWithValue("currentPassword", currentPassword ?? "");
                // No row changes when the current password does not match the signed-in name, so
                // zero means a wrong current password.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    ViewBag.Message = "The current password is wrong.";
                    return View();
                }
            }
            // Ticket Analytics shows it as ViewBag.UpdateMessage.
            TempData["UpdateMessage"] = "Your password has been changed.";
            return RedirectToAction("TicketAnalytics", "TicketsAdmin", new { area = "Admin" });
        }
    }
}
