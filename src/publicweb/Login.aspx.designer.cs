namespace myDataService.publicweb
{
    public partial class login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
