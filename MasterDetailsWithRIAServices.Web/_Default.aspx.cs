/*
 * Code-behind for the default page; it declares the form and has an empty load handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace MasterDetailsWithRIAServices.Web
{
    public class _Default : Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
