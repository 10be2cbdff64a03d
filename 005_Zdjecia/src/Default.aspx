<%@ Page Title="Zdjęcia" Language="C#" MasterPageFile="~/Zdjecia.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Zdjecia.Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:LoginView ID="LoginView1" runat="server">
        <AnonymousTemplate>
            <asp:Login ID="Login1" runat="server" />
        </AnonymousTemplate>
    </asp:LoginView>
    <asp:LoginView ID="LoginView2" runat="server">
        <LoggedInTemplate>
            Użytkownik: <asp:Label ID="Label1" runat="server" /><br />
            E-mail: <asp:Label ID="Label2" runat="server" /><br />
            Konto utworzone: <asp:Label ID="Label3" runat="server" /><br />
            <asp:Button ID="Button1" runat="server" Text="Wyloguj" OnClick="Button1_Click" />
        </LoggedInTemplate>
    </asp:LoginView>
</asp:Content>
