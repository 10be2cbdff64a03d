<%@ Page Language="C#" AutoEventWireup="true" Inherits="Zegar.CzasNaStronie" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Czas na stronie</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label1" runat="server" />
                <asp:Timer ID="Timer1" runat="server" Interval="5000" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
