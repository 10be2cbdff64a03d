<%@ Page Language="C#" AutoEventWireup="true" Inherits="Zegar.Kolory" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Kolory</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                Kolor (#RRGGBB): <asp:TextBox ID="txtKoloryHex" runat="server" />
                <asp:Button ID="btnHex" runat="server" Text="Zmień" OnClick="BtnHexClicked" />
                <asp:Label ID="lblHexWynik" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                Nazwa koloru: <asp:TextBox ID="txtKoloryNazwa" runat="server" />
                <asp:Button ID="btnNazwa" runat="server" Text="Zmień" OnClick="BtnNazwaClicked" />
                <asp:Label ID="lblNazwaWynik" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
