// Stand-in for Anthem.NET (no registry serves it): the members this site calls; full postbacks replace callbacks.
using System;
using System.Web;
using System.Web.UI;

namespace Anthem
{
    public class TextBox : System.Web.UI.WebControls.TextBox
    {
        /// <summary>
        /// Has no effect here; Anthem.NET re-renders the control after callbacks.
        /// </summary>
        public bool UpdateAfterCallBack { get; set; }
    }

    public class DropDownList : System.Web.UI.WebControls.DropDownList
    {
    }

    public static class Manager
    {
        public static void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags)
        {
            ((Page)HttpContext.Current.Handler).ClientScript.RegisterClientScriptBlock(type, key, script, addScriptTags);
        }
    }
}
