<%@ Page Title="Zmiana hasła" Language="C#" MasterPageFile="~/Zdjecia.Master" AutoEventWireup="true" CodeBehind="ZmianaHasla.aspx.cs" Inherits="Zdjecia.ZmianaHasla" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ChangePassword ID="ChangePassword1" runat="server" />
</asp:Content>
