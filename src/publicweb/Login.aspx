<%@ Page Inherits="myDataService.publicweb.login" %>
<html>
<body>
<form id="form1" runat="server"></form>
</body>
</html>
