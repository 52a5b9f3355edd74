namespace myDataService.publicweb
{
	public partial class index
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		protected global::System.Web.UI.ScriptManager ScriptManager1;

		protected global::System.Web.UI.SilverlightControls.Silverlight Silverlight1;
	}
}
