<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ParaDemo.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>ParaDemo</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="Pokaż pary" OnClick="Button1_Click" /><br />
        <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
