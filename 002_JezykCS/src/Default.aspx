<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="JezykCS.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>Przykłady związane z wprowadzeniem</h3>
        <asp:Button ID="Button1" runat="server" Text="Przykład 1" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Przykład 2" OnClick="Button2_Click" />
        <asp:Button ID="Button3" runat="server" Text="Przykład 3" OnClick="Button3_Click" />
        <asp:Button ID="Button4" runat="server" Text="Przykład 4" OnClick="Button4_Click" />
        <br /><asp:Label ID="Label1" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <h3>Przykłady dotyczące metod</h3>
        <asp:Button ID="Button5" runat="server" Text="Przykład 5" OnClick="Button5_Click" />
        <asp:Button ID="Button6" runat="server" Text="Przykład 6" OnClick="Button6_Click" />
        <asp:Button ID="Button7" runat="server" Text="Przykład 7" OnClick="Button7_Click" />
        <h3>Przykłady dotyczące delegacji i zdarzeń</h3>
        <asp:Button ID="Button8" runat="server" Text="Przykład 8" OnClick="Button8_Click" />
        <asp:Button ID="Button9" runat="server" Text="Przykład 9" OnClick="Button9_Click" />
        <br /><asp:Label ID="Label2" runat="server" />
        <h3>Przykłady dotyczące komunikatów</h3>
        <asp:Button ID="Button10" runat="server" Text="Przykład 10" OnClick="Button10_Click" />
        <asp:Button ID="Button11" runat="server" Text="Przykład 11" OnClick="Button11_Click" />
        <asp:Button ID="Button12" runat="server" Text="Przykład 12" OnClick="Button12_Click" />
        <br /><asp:Label ID="Label3" runat="server" />
        <h3>Przykłady dotyczące dynamicznej identyfikacji typu</h3>
        <asp:Button ID="Button13" runat="server" Text="Przykład 13" OnClick="Button13_Click" />
        <h3>Przykłady związane z obsługą wyjątków</h3>
        <asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem>int</asp:ListItem>
            <asp:ListItem>long</asp:ListItem>
            <asp:ListItem>string</asp:ListItem>
            <asp:ListItem>float</asp:ListItem>
            <asp:ListItem>double</asp:ListItem>
            <asp:ListItem>przycisk</asp:ListItem>
            <asp:ListItem>pole obiekt</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="Button14" runat="server" Text="Przykład 14" OnClick="Button14_Click" />
        <asp:Button ID="Button15" runat="server" Text="Przykład 15" OnClick="Button15_Click" />
        <br /><asp:Label ID="Label4" runat="server" />
        <h3>Przykłady dotyczące podstawowych instrukcji sterujących</h3>
        <asp:Button ID="Button16" runat="server" Text="Przykład 16" OnClick="Button16_Click" />
        <asp:Button ID="Button17" runat="server" Text="Przykład 17" OnClick="Button17_Click" />
        <asp:Button ID="Button18" runat="server" Text="Przykład 18" OnClick="Button18_Click" />
        <br /><asp:Label ID="Label5" runat="server" />
        <h3>Przykłady dotyczące sterowania wyjątkami</h3>
        <asp:Button ID="Button19" runat="server" Text="Przykład 19" OnClick="Button19_Click" />
        <asp:Button ID="Button20" runat="server" Text="Przykład 20" OnClick="Button20_Click" />
        <asp:Button ID="Button21" runat="server" Text="Przykład 21" OnClick="Button21_Click" />
        <br /><asp:Label ID="Label6" runat="server" />
        <h3>Tablice i klasy zbierające</h3>
        <asp:Button ID="Button22" runat="server" Text="Przykład 22" OnClick="Button22_Click" />
        <asp:Button ID="Button23" runat="server" Text="Przykład 23" OnClick="Button23_Click" />
        <asp:Button ID="Button24" runat="server" Text="Przykład 24" OnClick="Button24_Click" />
        <asp:Button ID="Button25" runat="server" Text="Przykład 25" OnClick="Button25_Click" />
        <asp:Button ID="Button26" runat="server" Text="Przykład 26" OnClick="Button26_Click" />
        <asp:Button ID="Button27" runat="server" Text="Przykład 27" OnClick="Button27_Click" />
        <h3>Tablice o zmiennym rozmiarze</h3>
        <asp:Button ID="Button28" runat="server" Text="Przykład 28" OnClick="Button28_Click" />
        <h3>Przykład iteratora</h3>
        <asp:Button ID="Button29" runat="server" Text="Przykład 29" OnClick="Button29_Click" />
        <h3>Inicjowanie bezpośrednie</h3>
        <asp:Button ID="Button30" runat="server" Text="Przykład 30" OnClick="Button30_Click" />
        <br /><asp:Label ID="Label7" runat="server" />
        <asp:Panel ID="Panel2" runat="server" />
        <h3>LINQ</h3>
        <asp:Button ID="Button31" runat="server" Text="Przykład 31" OnClick="Button31_Click" />
        <asp:Button ID="Button32" runat="server" Text="Przykład 32" OnClick="Button32_Click" />
        <br /><asp:Label ID="Label8" runat="server" />
    </form>
</body>
</html>
