<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="CrossData1.aspx.cs" Inherits="WebApplication1.CrossData1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>CrossData1</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="tbxData" runat="server" />
        <asp:Button ID="btnRedirect" runat="server" Text="Przekaż" OnClick="btnRedirect_Click" />
    </form>
</body>
</html>
