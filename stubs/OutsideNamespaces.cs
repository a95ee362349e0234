// Stand-in: empty declarations of outside packages' namespaces that the compiled view imports and
// of which nothing is called; no registry here serves these packages.
namespace DevExpress.Web.Mvc { }
namespace WebGrease.Css.Extensions { }
namespace System.Web.Optimization { }
