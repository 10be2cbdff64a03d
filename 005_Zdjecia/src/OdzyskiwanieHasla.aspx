<%@ Page Title="Odzyskiwanie hasła" Language="C#" MasterPageFile="~/Zdjecia.Master" AutoEventWireup="true" CodeBehind="OdzyskiwanieHasla.aspx.cs" Inherits="Zdjecia.OdzyskiwanieHasla" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:PasswordRecovery ID="PasswordRecovery1" runat="server">
        <MailDefinition From="zdjecia@localhost" Subject="Nowe hasło" />
    </asp:PasswordRecovery>
</asp:Content>
