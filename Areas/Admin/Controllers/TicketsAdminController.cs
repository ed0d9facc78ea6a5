/*
 * Serves Ticket Analytics to signed-in users as a page, a JSON feed of ticket counts per brand,
 * group or user, and ticket lists. The type argument, 1 to 3, picks the row of Types that names
 * the table to join and the ticket column pointing at it. The count query and the list query both
 * get their date range from AddDates, which turns datepicker text into a half-open range. Home and
 * TicketAnalyticsDet share Tickets, which appends an extra filter to one base query.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Mvc;
using System.Web.WebPages;
using CRM.Models;
using CRM.Models.Admin;
using Npgsql;

namespace CRM.Areas.Admin.Controllers
{
    public class TicketsAdminController : Controller
    {
        // Type 1, 2 and 3 of Ticket Analytics: what a row stands for, its table and the ticket column that points at it.
        static readonly string[,] Types = { { "Brand", "brands", "brand_id" }, { "Group", "groups", "group_id" }, { "User", "users", "user_id" } };

        // Every page here is for signed-in users: the views write Session["UserName"].
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Setting Result stops the action from running; the empty area sends the redirect to
            // Home's Login outside Admin.
            if (Session["UserName"] == null)
                filterContext.Result = RedirectToAction("Login", "Home", new { area = "" });
        }

        public ActionResult TicketAnalytics()
        {
            // Reading TempData here consumes the message that ChangePassword left, so it shows
            // once, right after that redirect.
            ViewBag.UpdateMessage = TempData["UpdateMessage"];
            return View(new PageView(new ASP._Page_Areas_Admin_Views_TicketsAdmin_TicketAnalytics_cshtml(),
                "~/Areas/Admin/Views/TicketsAdmin/TicketAnalytics.cshtml"));
        }

        public ActionResult getTicketAnalytics(int type, string from, string to)
        {
            var rows = new List<TicketCount>();
            // The inner join means a brand, group or user with no ticket in the range gets no row.
            // COUNT of a CASE counts only the rows where it yields 1: tickets Open, Open, Closed
            // give Open 2, Pending 0, Closed 1, and any other status is counted nowhere. COUNT
            // yields bigint, so the reader uses GetInt64.
            using (var con = Db.Open())
            using (var cmd = new NpgsqlCommand("SELECT d.id, d.name, COUNT(CASE WHEN t.last_status = 'Open' THEN 1 END), " +
                "COUNT(CASE WHEN t.last_status = 'Pending' THEN 1 END), COUNT(CASE WHEN t.last_status = 'Closed' THEN 1 END) " +
                "FROM tickets t JOIN " + Types[type - 1, 1] + " d ON d.id = t." + Types[type - 1, 2] +
                " WHERE t.created_date >= @from AND t.created_date < @to GROUP BY d.id, d.name ORDER BY d.name", con))
            {
                AddDates(cmd, from, to);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(new TicketCount { Id = reader.GetInt32(0), Name = reader.GetString(1), Open = reader.GetInt64(2), Pending = reader.GetInt64(3), Closed = reader.GetInt64(4) });
            }
            // The list is wrapped in a one-element array, so the JSON is an array holding the
            // array of rows.
            return Json(new[] { rows }, JsonRequestBehavior.AllowGet);
        }

        // The tickets behind one row of Ticket Analytics.
        public ActionResult TicketAnalyticsDet(int id, int type, string from, string to)
        {
            using (var con = Db.Open())
            using (var cmd = new NpgsqlCommand("SELECT name FROM " + Types[type - 1, 1] + " WHERE id = @id", con))
            {
                cmd.Parameters.AddWithValue("id", id);
                // ExecuteScalar gives null when no row has that id, and null concatenates as
                // empty, so the heading is just the label, as in "Brand: ".
                ViewBag.Heading = Types[type - 1, 0] + ": " + cmd.ExecuteScalar();
            }
            ViewBag.From = from;
            ViewBag.To = to;
            // The filter is appended after the date conditions, and its @id is bound inside
            // Tickets.
            return View("Tickets", Tickets(" AND t." + Types[type - 1, 2] + " = @id", id, from, to));
        }

        public ActionResult Home()
        {
            ViewBag.Heading = "All Tickets";
            // With an empty filter and no dates, AddDates sets no bound, so every ticket is
            // listed.
            return View("Tickets", Tickets("", 0, null, null));
        }

        List<TicketRow> Tickets(string where, int id, string from, string to)
        {
            var rows = new List<TicketRow>();
            using (var con = Db.Open())
            using (var cmd = new NpgsqlCommand("SELECT t.id, t.subject, b.name, g.name, u.name, t.last_status, t.created_date FROM tickets t " +
                "JOIN brands b ON b.id = t.brand_id JOIN groups g ON g.id = t.group_id JOIN users u ON u.id = t.user_id " +
                "WHERE t.created_date >= @from AND t.created_date < @to" + where + " ORDER BY t.created_date", con))
            {
                // The id is bound even when where does not use it, as for Home.
                cmd.Parameters.AddWithValue("id", id);
                AddDates(cmd, from, to);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(new TicketRow { Id = reader.GetInt32(0), Subject = reader.GetString(1), Brand = reader.GetString(2), Group = reader.GetString(3),
                            User = reader.GetString(4), Status = reader.GetString(5), Created = reader.GetDateTime(6) });
            }
            return rows;
        }

        // From and To arrive as the datepicker writes them (dd-M-yy, e.g. 05-Dec-2026). An empty one is no bound;
        // To takes in its whole day.
        static void AddDates(NpgsqlCommand cmd, string from, string to)
        {
            cmd.Parameters.AddWithValue("from", string.IsNullOrEmpty(from) ? DateTime.MinValue : Day(from));
            // A To of day D becomes the midnight that starts D+1, so with the strict < test every
            // ticket of D itself is still included.
            cmd.Parameters.AddWithValue("to", string.IsNullOrEmpty(to) ? DateTime.MaxValue : Day(to).AddDays(1));
        }

        static DateTime Day(string text)
        {
            // Text in any other shape throws FormatException; the invariant culture makes the
            // month abbreviation English, as in Dec.
            return DateTime.ParseExact(text, "dd-MMM-yyyy", CultureInfo.InvariantCulture);
        }

        // Renders a compiled view class as MVC's RazorView does: its layout is found through its VirtualPath.
        class PageView : IView
        {
            readonly WebViewPage page;
            readonly string virtualPath;

            public PageView(WebViewPage page, string virtualPath)
            {
                this.page = page;
                this.virtualPath = virtualPath;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                // VirtualPath is set first because the layout and relative paths resolve from it;
                // InitHelpers comes after ViewContext and ViewData, which the helpers read.
                page.VirtualPath = virtualPath;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                page.InitHelpers();
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
            }
        }
    }
}
