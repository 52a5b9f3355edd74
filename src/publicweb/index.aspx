<%@ Page Inherits="myDataService.publicweb.index" %>
<%@ Register Assembly="myDataService" Namespace="System.Web.UI.SilverlightControls" TagPrefix="asp" %>
<html>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server"/>
<asp:Silverlight ID="Silverlight1" runat="server" Source="~/ClientBin/myDataService.xap" Width="100%" Height="100%"/>
</form>
</body>
</html>
