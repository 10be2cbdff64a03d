<%@ Page Language="C#" AutoEventWireup="true" Inherits="Zegar.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Zegar</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                Czas serwera: <asp:Label ID="Label1" runat="server" />
                <asp:Button ID="Button1" runat="server" Text="Odśwież" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
