// Stand-in: the namespace of the package Microsoft.AspNet.Web.Optimization, which is not served here.
// The Ticket Analytics view imports it and calls nothing in it.
namespace System.Web.Optimization { }
