<%@ Page Language="C#" Inherits="MasterDetailsWithRIAServices.Web._Default" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
