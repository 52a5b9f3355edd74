// Stand-in for the Silverlight SDK control (not served): the plug-in's object tag for Source.
namespace System.Web.UI.SilverlightControls
{
	public class Silverlight : WebControls.WebControl
	{
		public string Source { get; set; }

		protected override void Render(HtmlTextWriter writer) =>
			writer.Write($"<object id=\"{ClientID}\" data=\"data:application/x-silverlight-2,\" type=\"application/x-silverlight-2\" width=\"{Width}\" height=\"{Height}\"><param name=\"source\" value=\"{ResolveUrl(Source)}\" /></object>");
	}
}
