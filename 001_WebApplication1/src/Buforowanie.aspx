<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Buforowanie.aspx.cs" Inherits="WebApplication1.Buforowanie" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Buforowanie</title>
</head>
<body>
    <form id="form1" runat="server">
        Bieżąca data: <asp:TextBox ID="tbxCurrentDate" runat="server" /><br />
        Data z bufora: <asp:TextBox ID="tbxCachedDate" runat="server" />
    </form>
</body>
</html>
