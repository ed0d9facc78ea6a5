/*
 * Renders the admin ticket analytics page: a side panel with a type selector (Brand, Group or
 * User) and From and To date pickers, a top bar with search, Refresh, Home and a user menu, and an
 * empty container that page script fills. Execute writes the markup in order and registers two
 * sections, LeftSection and scripts, which the admin layout places. In the browser, getdefault
 * fetches JSON counts from the getTicketAnalytics action whenever the type or a date changes or
 * Refresh is clicked. binddata then builds a table of open, pending and closed counts per name and
 * turns it into a paged DataTables grid. Clicking a row opens the detail action for that row's id
 * and type.
 */
namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
    using CRM.Models.Admin;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    
    /// <summary>
    /// The page has a dynamic model and never reads it; all data arrives later through the AJAX
    /// calls in the scripts section.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_Areas_Admin_Views_TicketsAdmin_TicketAnalytics_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Areas_Admin_Views_TicketsAdmin_TicketAnalytics_cshtml()
        {
        }
        /// <summary>
        /// Casts the running HttpApplication to global_asax, so it assumes the application object
        /// is of that type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the page body straight to the output and registers sections as it goes, so the
        /// output order follows the statement order here.
        /// </summary>
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 5 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
      
        // Title and Layout are set before any markup is written, so the layout can use them when
        // it wraps this body.
        ViewBag.Title = "TicketAnalytics";
        Layout = "~/Areas/Admin/Views/Shared/_LayoutAdminDet.cshtml";

    
    #line default
    #line hidden
WriteLiteral("\r\n\r\n<style");

WriteLiteral(" type=\"text/css\"");

// The first column (S.No.) and the last three count columns are centred at 10% width each, and the
// name column gets 60%. These selectors match the five cells that binddata writes into each row of
// #tblAllTickets.
WriteLiteral(">\r\n    /*.pb-5, .py-5 {\r\n        padding-bottom: 0rem !important\r\n    }*/\r\n    .scroller {\r\n        /* width: 300px;*/\r\n        height: 250px;\r\n        overflow-y: auto;\r\n    }\r\n\r\n    #tblAllTickets tr td:nth-child(1) {\r\n        width: 10%;\r\n        text-align: center;\r\n    }\r\n    #tblAllTickets tr td:nth-child(2) {\r\n        width: 60%;\r\n        text-align: left;\r\n    }\r\n\r\n    #tblAllTickets tr td:nth-child(3),\r\n    #tblAllTickets tr td:nth-child(4),\r\n    #tblAllTickets tr td:nth-child(5) {\r\n        width: 10%;\r\n        text-align: center;\r\n    }\r\n</style>\r\n\r\n\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/themes/default/style.m" +
"in.css\"");

WriteLiteral(" />\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdn.datatables.net/1.10.23/css/jquery.dataTables.min.css\"");

WriteLiteral(" />\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"//code.jquery.com/ui/1.12.1/themes/base/jquery-ui.css\"");

// The built-in DataTables filter box is hidden; the grid is searched through #txtsearch in the top
// bar instead, which binddata wires to the table's search.
WriteLiteral(">\r\n\r\n<style>\r\n    .dataTables_wrapper .dataTables_paginate .paginate_button:hover {\r" +
"\n        background: #00BAF2;\r\n    }\r\n\r\n\r\n    .dataTables_filter {\r\n        displa" +
"y: none;\r\n    }\r\n\r\n    .dataTables_wrapper.no-footer .dataTables_scrollBody {\r\n   " +
"     border-bottom: none !important;\r\n    }\r\n\r\n    table.dataTable thead th, table" +
".dataTable thead td {\r\n        padding: 3px 5px;\r\n        border-bottom: 1px soli" +
"d #111;\r\n    }\r\n</style>\r\n");

            // The filter panel is a named section, so it appears wherever the layout renders
            // LeftSection rather than inline with the body.
            DefineSection("LeftSection", () => {

WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"logo_section hidden-xs\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n            <img");

// WriteAttribute takes the attribute prefix and suffix with their positions in the page source,
// plus one value part; Href resolves the app-relative path against the application root.
WriteAttribute("src", Tuple.Create(" src=\"", 1574), Tuple.Create("\"", 1601)
            
            #line 63 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 1580), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
            
            #line default
            #line hidden
, 1580), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"mt-5 hidden-xs hidden_md\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"ticket_input_section \"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 69 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
       Write(Html.Label("Type", new { @class = "" }));

            
            #line default
            #line hidden
WriteLiteral(" *\r\n            <div");

WriteLiteral(" class=\"ticket_select\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 71 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
           // The option values 1, 2 and 3 are what binddata compares against to choose the Brand,
           // Group or User column heading, and what getdefault sends as type. Brand is selected
           // first, so the first load asks for brand counts.
           Write(Html.DropDownList("ddlType", new List<SelectListItem>
                {
                    new SelectListItem { Text = "Brand", Value = "1", Selected = true},
                    new SelectListItem { Text = "Group", Value = "2" },
                    new SelectListItem { Text = "User", Value = "3" },

            }, new { @class = "form-control" , style = "", onchange = "getdefault();" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n            </div>\r\n            <span");

WriteLiteral(" id=\"spnddlassignee\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 82 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
       Write(Html.Label("From", new { @class = "" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"ticket_input\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 84 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
           // The datepicker class is what the ready handler hooks with format dd-M-yy, so the text
           // sent as from looks like 05-Mar-24. The box starts empty, and an empty value is sent
           // as an empty string.
           Write(Html.TextBox("txtfrom", "", new { @class = "datepicker" ,style="width:100%", onchange= "getdefault();" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <span");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 89 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
       Write(Html.Label("To", new { @class = "" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"ticket_input\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 91 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
           // Same as From: the value is sent as to on every reload, and each change calls
           // getdefault again.
           Write(Html.TextBox("txtto", "", new { @class = "datepicker",style="width:100%", onchange = "getdefault();" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <span");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n");

            });
// Main content area; everything from here until the scripts section goes to the body rather than
// to a named section.
WriteLiteral("<div");

WriteLiteral(" class=\"pl-3 pr-3 pt-2\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"pt-3 w-100 hidden-xs\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"top_section d-flex align-items-center justify-content-between\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"pt-2 hidden_lg\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"d-flex align-items-center justify-content-start\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"toggle_menu\"");

WriteLiteral(" class=\"sidemenu\"");

WriteLiteral("><img");

// Side-menu toggle image; the toggle_menu id is the hook for any script that opens the side panel
// on small screens.
WriteAttribute("src", Tuple.Create(" src=\"", 3548), Tuple.Create("\"", 3580)
            
            #line 108 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 3554), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/side_menu.svg")
            
            #line default
            #line hidden
, 3554), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral("></a>\r\n                <div");

WriteLiteral(" class=\"logo_section\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3730), Tuple.Create("\"", 3757)
            
            #line 111 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 3736), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
            
            #line default
            #line hidden
, 3736), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n            </div>\r\n    " +
"    </div>\r\n        <div");

WriteLiteral(" class=\"top_search hidden-xs\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"search\"");

// This box feeds the row-hiding keyup handler bound in getdefault until binddata replaces it with
// the DataTables search.
WriteLiteral(" id=\"txtsearch\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" placeholder=\"Search...\"");

WriteLiteral(">\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"top_nav\"");

WriteLiteral(">\r\n            <nav");

WriteLiteral(" class=\"navbar navbar-expand-lg navbar-light bg-light pr-0\"");

WriteLiteral(">\r\n                ");

WriteLiteral("\r\n                <ul");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n\r\n                    <li");

WriteLiteral(" class=\"nav-item\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"#\"");

// Refresh reloads the list through getdefault.
WriteLiteral(" onclick=\"getdefault();\"");

WriteLiteral(" class=\"nav-link refresh_btn d-flex align-items-center justify-content-center\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 4573), Tuple.Create("\"", 4607)
            
            #line 134 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 4579), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/refresh_btn.svg")
            
            #line default
            #line hidden
, 4579), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral(" title=\"Refresh\"");

WriteLiteral("></a>\r\n                    </li>\r\n                    <li");

WriteLiteral(" class=\"nav-item active\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"nav-link\"");

// Home link built with Url.Action for the TicketsAdmin Home action in the Admin area, so it
// follows the app's routes.
WriteAttribute("href", Tuple.Create(" href=\"", 4776), Tuple.Create("\"", 4841)
            
            #line 137 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 4783), Tuple.Create<System.Object, System.Int32>(Url.Action("Home","TicketsAdmin",new { area="Admin" })
            
            #line default
            #line hidden
, 4783), false)
);

WriteLiteral(">\r\n                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 4877), Tuple.Create("\"", 4909)
            
            #line 138 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 4883), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/home_icon.svg")
            
            #line default
            #line hidden
, 4883), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Home\"");

WriteLiteral(" title=\"Home\"");

WriteLiteral(">\r\n                        </a>\r\n                    </li>\r\n                    <li" +
" class=\"nav-item dropdown\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"nav-link\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"navbarDropdownMenuLink\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 5259), Tuple.Create("\"", 5294)
            
            #line 143 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 5265), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/profile_icon.svg")
            
            #line default
            #line hidden
, 5265), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Profile\"");

WriteLiteral(" title=\"User Actions\"");

WriteLiteral(">\r\n                        </a>\r\n                        <div");

WriteLiteral(" class=\"dropdown-menu dropdown-menu-right\"");

WriteLiteral(" aria-labelledby=\"navbarDropdownMenuLink\"");

WriteLiteral(">\r\n");

            
            #line 145 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                             // The user name block is written only when the session holds a name;
                             // the divider and the two links below are written either way.
                             if (Session["UserName"] != null)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;text-transform:capitalize;\"");

WriteLiteral(">");

            
            #line 147 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                                                                                                        // The name is lowercased before output and shown
                                                                                                        // capitalised by CSS text-transform, so "JOHN SMITH"
                                                                                                        // displays as "John Smith". Write HTML-encodes it.
                                                                                                        Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral(" </div>\r\n");

            
            #line 148 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" class=\"dropdown-divider\"");

WriteLiteral("></div>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

// The four-argument Url.Action overload with a null protocol yields a relative URL; area is set to
// empty so it leaves the Admin area for the root Home controller.
WriteAttribute("href", Tuple.Create(" href=\"", 5878), Tuple.Create("\"", 5947)
            
            #line 150 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 5885), Tuple.Create<System.Object, System.Int32>(Url.Action("ChangePassword","Home", new { area="" }, null)
            
            #line default
            #line hidden
, 5885), false)
);

WriteLiteral(">Change Password</a>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

// Logout goes to the root Home Login action; nothing on this page clears the session itself.
WriteAttribute("href", Tuple.Create(" href=\"", 6022), Tuple.Create("\"", 6075)
            
            #line 151 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
, Tuple.Create(Tuple.Create("", 6029), Tuple.Create<System.Object, System.Int32>(Url.Action("Login","Home", new { area="" })
            
            #line default
            #line hidden
, 6029), false)
);

WriteLiteral(">Logout</a>\r\n                        </div>\r\n                    </li>\r\n          " +
"      </ul>\r\n            </nav>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"top_section mt-4 d-flex align-items-start justify-content-between\"");

WriteLiteral(">\r\n        <div>\r\n            <h3");

WriteLiteral(" class=\"top_heading\"");

// The heading and the ticket count paragraph start empty. getalldata, getdata and getdatagroup
// fill them with the user name, the type name and the row count.
WriteLiteral("></h3>\r\n            <p");

WriteLiteral(" class=\"ticket_count\"");

WriteLiteral("></p>\r\n");

            
            #line 161 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
              
                // The alert is written only when the action put a message in
                // ViewBag.UpdateMessage.
                if (@ViewBag.UpdateMessage != null)
                {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"alert alert-primary alert-dismissible fade show\"");

WriteLiteral(" role=\"alert\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 165 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
               // Html.Raw writes the message as markup without encoding, so any HTML in it is
               // rendered.
               Write(Html.Raw(@ViewBag.UpdateMessage));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"close\"");

WriteLiteral(" data-dismiss=\"alert\"");

WriteLiteral(" aria-label=\"Close\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" aria-hidden=\"true\"");

WriteLiteral(">&times;</span>\r\n                    </button>\r\n                </div>\r\n");

            
            #line 170 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                }
            

            
            #line default
            #line hidden
WriteLiteral("        </div>\r\n\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"main_block mt-2\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"table-responsive\"");

// binddata replaces the whole content of this div on each load, so the old table and its
// DataTables wrapper are discarded before the new grid is built.
WriteLiteral(" id=\"divdata\"");

WriteLiteral(" style=\"padding-top:50px\"");

WriteLiteral(">\r\n\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

            // Page script is registered as the scripts section so the layout decides where it
            // lands. The library tags come after the inline block in this section.
            DefineSection("scripts", () => {

WriteLiteral("\r\n\r\n\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

// On ready, the date boxes become jQuery UI datepickers, and getdefault runs once to load counts
// for the default Brand type with empty dates.
WriteLiteral(">\r\n        $(document).ready(function () {\r\n            $(\".datepicker\").datepick" +
"er({\r\n                dateFormat: \"dd-M-yy\",\r\n            });\r\n            getdefau" +
"lt();\r\n\r\n        });\r\n\r\n\r\n\r\n        function getdefault() {\r\n\r\n            $.ge" +
"tJSON(\'");

            
            #line 209 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                               // Url.Action is written into a single-quoted JavaScript string. The
                               // query sends type from the dropdown plus the raw from and to text.
                               Write(Url.Action("getTicketAnalytics", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
// Only data[0] is bound, so an empty outer array leaves json undefined and binddata fails on
// json.length. The keyup filter here hides every row and then shows a row if any cell marked
// Searchable='1' contains the upper-cased text. Only the name column carries that mark. Each
// keyup binding on the box replaces the one before it.
WriteLiteral("\', { type: $(\"#ddlType\").val(), from: $(\"#txtfrom\").val(), to: $(\"#txtto\").val() }," +
"\r\n                function (data) {\r\n                    var json = data[0];\r" +
"\n                    binddata(json);\r\n                });\r\n\r\n            $(\'#tx" +
"tsearch\').off(\'keyup\').keyup(function () {\r\n                //table.search($(this).val()).dr" +
"aw();\r\n\r\n                var val = $(this).val().toUpperCase();\r\n              " +
"  $(\"#tblAllTickets\").find(\"tbody\").eq(0).find(\"tr\").css(\"display\", \"none\");\r\n\r\n " +
"               var tbl = $(\"#tblAllTickets>tbody>tr\");\r\n                var tr;\r" +
"\n                for (var i = 0; i < tbl.length; i++) {\r\n                    tr" +
" = $(tbl[i]);\r\n                    for (var j = 0; j < $(tr).find(\"td\").length; j" +
"++) {\r\n                        if ($(tr).find(\"td\").eq(j).attr(\"Searchable\") == \"1\"" +
") {\r\n                            var tdText = $(tr).find(\"td\").eq(j).html().toU" +
"pperCase();\r\n                            if (tdText.indexOf(val) > -1) {\r\n      " +
"                          $(tr).css(\"display\", \"table-row\");\r\n                  " +
"          }\r\n                        }\r\n                    }\r\n                " +
"}\r\n            });\r\n\r\n        }\r\n\r\n\r\n        function getalldata(sender,typename" +
") {\r\n\r\n            var val = $(sender).attr(\'statusid\');\r\n\r\n            $(\'#di" +
"vmyticket\').find(\'a\').removeClass(\'active\')\r\n\r\n            $(sender).addClass(\'" +
"active\');\r\n\r\n            var json = alluserdata[0].filter(function (n, i) {\r\n  " +
"              return n.last_status == val;\r\n            });\r\n\r\n            $" +
"(\".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>\"+\"");

            
            #line 252 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                                                                        // The session name is lowercased, HTML-encoded, then
                                                                        // escaped for a JavaScript string, and Html.Raw
                                                                        // stops Razor from encoding it a third time. For
                                                                        // "ann<b>", the literal evaluates to "ann&lt;b&gt;",
                                                                        // and .html() then shows the text ann<b>. A missing
                                                                        // session name becomes an empty string through
                                                                        // Convert.ToString.
                                                                        Write(Html.Raw(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(Convert.ToString(Session["UserName"]).ToLower()))));

            
            #line default
            #line hidden
// The count line is the length of the filtered array, so 3 matching tickets give "3 Tickets".
// alldata is shared between getdata's callback and any later reader; it holds the whole response,
// not only the filtered part.
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n            $(\".ticket_count\"" +
").html(json.length + \" Tickets\");\r\n\r\n            binddata(json);\r\n\r\n        }" +
"\r\n\r\n\r\n        var alldata = null;\r\n        function getdata(uid, status,typenam" +
"e) {\r\n\r\n\r\n            $.getJSON(\'");

            
            #line 261 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                   // Only the part of uid before the first "|$|" is sent, so "42|$|Sales" sends
                   // user_id 42 and a uid without the marker is sent whole. An empty status means
                   // no filtering; otherwise only rows whose last_status equals status are kept.
                   Write(Url.Action("AllTickets", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("\', { user_id: uid.split(\"|$|\")[0] },\r\n                function (data) {" +
"\r\n\r\n                    alldata = data;\r\n\r\n                    var json = nu" +
"ll;\r\n                    if (status != \"\") {\r\n                         json = al" +
"ldata[0].filter(function (n, i) {\r\n                            return n.last_sta" +
"tus == status;\r\n                        });\r\n                    }\r\n          " +
"          else {\r\n                        json = alldata[0];\r\n                    " +
"}\r\n\r\n                     $(\".top_heading\").html(\"<span style=\'text-transform" +
":capitalize;\'>\"+\"");

            
            #line 283 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                                                                                Write(Html.Raw(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(Convert.ToString(Session["UserName"]).ToLower()))));

            
            #line default
            #line hidden
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n                     $(\".ti" +
"cket_count\").html(json.length + \" Tickets\");\r\n                    binddata(json);" +
"\r\n\r\n\r\n\r\n                });\r\n\r\n        }\r\n\r\n\r\n        function getdatagroup" +
"(uid,typename) {\r\n\r\n             $.getJSON(\'");

            
            #line 295 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                   // The group id is sent as given, and data[0] is shown without status filtering,
                   // so the count line covers every row in the response.
                   Write(Url.Action("Allticketsgroup", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("\', { group_id: uid },\r\n                function (data) {\r\n\r\n               " +
"     var json = data[0];\r\n                    $(\".top_heading\").html(\"<span st" +
"yle=\'text-transform:capitalize;\'>\"+\"");

            
            #line 300 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                                                                        Write(Html.Raw(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(Convert.ToString(Session["UserName"]).ToLower()))));

            
            #line default
            #line hidden
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n                    $(\".tic" +
"ket_count\").html(json.length + \" Tickets\");\r\n\r\n                    binddata(jso" +
"n);\r\n\r\n\r\n\r\n\r\n\r\n                });\r\n\r\n        }\r\n\r\n\r\n        function getdatawith" +
"date(days,filtertype) {\r\n\r\n               $.getJSON(\'");

            
            #line 319 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                   // Sends days and filtertype as given and binds data[0] directly; unlike the
                   // other loaders it leaves the heading and the count line unchanged.
                   Write(Url.Action("Allticketswithdate", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
// htmlEncode turns null or undefined into an empty string and escapes &, <, >, double and single
// quotes. For example, the name Tom & "Co" becomes Tom &amp; &quot;Co&quot;. binddata builds the
// full table as one string: the heading set by the dropdown value, then one row per item with an
// empty S.No. cell, the encoded Name, and the Open, Pending and Closed values. It writes the table
// into #divdata and only then calls DataTable on it, because the plugin needs the table in the
// page. fnRowCallback fills the first cell with the row's display index plus one as rows are
// drawn. order [[2,"desc"]] sorts by the Open column, highest first. An empty array shows the
// sEmptyTable text. The search box's keyup is unbound and rebound each time, so it always drives
// the newest grid and earlier handlers do not pile up.
WriteLiteral("\', { days : days,filtertype:filtertype },\r\n                function (data) {\r" +
"\n\r\n                    var json = data[0];\r\n                    binddata(jso" +
"n);\r\n\r\n                });\r\n\r\n        }\r\n\r\n\r\n        function htmlEncode(value) {\r\n            return String(value == null ? \"\" : value).replace(/&/g, \"&amp;\").replace(/</g, \"&lt;\").replace(/>/g, \"&gt;\").replace(/\"/g, \"&quot;\").replace(/\'/g, \"&#39;\");\r\n        }\r\n\r\n        function binddata(json) {\r" +
"\n\r\n            var table = \"\";\r\n            if ($(\"#ddlType\").val() == \"1\") {\r\n" +
"                table += \"<table id=\'tblAllTickets\' class=\'table thead_row\'> <t" +
"head><tr><th style=\'text-align:center;\'>S.No.</th><th>Brand</th><th style=\'text" +
"-align:center;\'>Open</th><th style=\'text-align:center;\'>Pending</th><th style=\'" +
"text-align:center;\'>Closed</th></tr></thead><tbody>\";\r\n            }\r\n         " +
"   else if ($(\"#ddlType\").val() == \"2\") {\r\n                table += \"<table id" +
"=\'tblAllTickets\' class=\'table thead_row\'> <thead><tr><th style=\'text-align:cent" +
"er;\'>S.No.</th><th>Group</th><th style=\'text-align:center;\'>Open</th><th style=" +
"\'text-align:center;\'>Pending</th><th style=\'text-align:center;\'>Closed</th></tr>" +
"</thead><tbody>\";\r\n            }\r\n            else if ($(\"#ddlType\").val() == " +
"\"3\") {\r\n                table += \"<table id=\'tblAllTickets\' class=\'table thea" +
"d_row\'> <thead><tr><th style=\'text-align:center;\'>S.No.</th><th>User</th><th st" +
"yle=\'text-align:center;\'>Open</th><th style=\'text-align:center;\'>Pending</th><th" +
" style=\'text-align:center;\'>Closed</th></tr></thead><tbody>\";\r\n            }\r\n  " +
"          for (var i = 0; i < json.length; i++) {\r\n\r\n                var row =" +
" \"\";\r\n                row = \"<tr onclick=\'viewticket(this);\' uid=\'\" + htmlEncode(json[i].Id)" +
" + \"\' >\";\r\n                row += \"<td></td>\";\r\n                row += \"<td Sea" +
"rchable=\'1\'>\" + htmlEncode(json[i].Name) + \"</td>\";\r\n                row += \"<td>\" + json[i]" +
".Open + \"</td>\";\r\n                row += \"<td>\" + json[i].Pending + \"</td>\";\r\n  " +
"              row += \"<td>\" + json[i].Closed + \"</td>\";\r\n                row " +
"+= \"</tr>\";\r\n                table += row;\r\n            }\r\n\r\n            ta" +
"ble += \"</tbody>\";\r\n            table += \"</table>\";\r\n            $(\"#divdata\")" +
".html(table);\r\n            //$(\"#divtktcount\").html(json.length + \" tickets\");\r" +
"\n\r\n\r\n            var otable = $(\'#tblAllTickets\').DataTable({\r\n\r\n           " +
"     \"paging\": true,\r\n                \"scrollY\": \'60vh\',\r\n                \"f" +
"nRowCallback\": function (nRow, aData, iDisplayIndex) {\r\n                    $(\"t" +
"d:first\", nRow).html(iDisplayIndex + 1);\r\n                    return nRow;\r\n      " +
"          },\r\n                //searching: false,\r\n                \'order\': [[" +
"2, \"desc\"]],\r\n                \'info\': false,\r\n                \"oLanguage\": {\r\n" +
"                    \"sEmptyTable\": \"No ticket avilable\"\r\n                }," +
"\r\n                language: {\r\n                    paginate: {\r\n              " +
"          next: \'&#8594;\', // or \'→\'\r\n                        previous: \'&#8592;\' " +
"// or \'←\'\r\n                    }\r\n                }\r\n            });\r\n\r\n        " +
"    $(\'#txtsearch\').off(\'keyup\').on(\'keyup\', function () {\r\n                otable.search($(\'#" +
"txtsearch\').val()).draw();\r\n            });\r\n        }\r\n\r\n\r\n        function vie" +
"wticket(sender) {\r\n            var uid = $(sender).attr(\"uid\");\r\n            va" +
"r type = $(\"#ddlType\").val();\r\n            if ($(\"txtfrom\").val() == \"\") {\r\n    " +
"            window.location.href = \'");

            
            #line 392 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                                                  // Reads the row's uid attribute and the current type
                                                  // to build the detail URL for TicketAnalyticsDet.
                                                  // One branch passes only id and Type; the other also
                                                  // appends the From and To text unencoded.
                                                  Write(Url.Action("TicketAnalyticsDet", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("?id=\' + uid +\'&Type=\'+type;\r\n            }\r\n            else {\r\n            " +
"    window.location.href = \'");

            
            #line 395 "..\..\Areas\Admin\Views\TicketsAdmin\TicketAnalytics.cshtml"
                                                  Write(Url.Action("TicketAnalyticsDet", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("?id=\' + uid + \'&Type=\' + type + \'&from=\' + $(\"#txtfrom\").val() + \'&to=\' + $(\"#t" +
"xtto\").val()+\'\';\r\n            }\r\n\r\n        }\r\n\r\n\r\n    </script>\r\n    ");

// jsTree, DataTables and jQuery UI load after the inline script; its datepicker and DataTable
// calls run inside the ready handler and AJAX callbacks rather than while the block is read.
WriteLiteral("\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/jstree.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdn.datatables.net/1.10.23/js/jquery.dataTables.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" src=\"https://code.jquery.com/ui/1.12.1/jquery-ui.js\"");

WriteLiteral("></script>\r\n");

            });
        }
    }
}
#pragma warning restore 1591
