<%@ Page Language="C#" AutoEventWireup="true" Inherits="Zegar.SortowanieBabelkowe" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sortowanie bąbelkowe</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                Liczba elementów: <asp:TextBox ID="txtLiczby" runat="server" />
                <asp:Button ID="btnSortuj" runat="server" Text="Sortuj" OnClick="BtnSortujClick" />
                <p><asp:Label ID="lblOriginalneLiczby" runat="server" /></p>
                <p><asp:Label ID="lblWynik" runat="server" /></p>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
            <ProgressTemplate>Sortowanie...</ProgressTemplate>
        </asp:UpdateProgress>
    </form>
</body>
</html>
