<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="CrossData2.aspx.cs" Inherits="WebApplication1.CrossData2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>CrossData2</title>
</head>
<body>
    <form id="form1" runat="server">
        Przekazane dane: <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
