/*
 * A merge document that adds the web account token for email templates.
 */
using Dralelin.Modules.Druck;

namespace Dralelin.Modules.AccessControl.Web.Email
{
    public sealed class WebKundeMergeDokument : BaseMergeDokument
    {
        public string WebAccountToken { get; set; }
    }
}
