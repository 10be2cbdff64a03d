<%@ Page Title="Dodawanie zdjęcia" Language="C#" MasterPageFile="~/Zdjecia.Master" AutoEventWireup="true" CodeBehind="DodawanieZdjecia.aspx.cs" Inherits="Zdjecia.DodawanieZdjecia" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    Plik: <asp:FileUpload ID="FileUpload1" runat="server" /><br />
    Kategoria:
    <asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="LinqDataSource1"
        DataTextField="NazwaKategorii" DataValueField="NazwaPodkatalogu" />
    <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="Zdjecia.ZdjeciaDataContext" TableName="Kategorias" /><br />
    <asp:CheckBox ID="CheckBox1" runat="server" Text="Zdjęcie publiczne" /><br />
    Opis:<br />
    <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /><br />
    <asp:Button ID="Button1" runat="server" Text="Prześlij" OnClick="Button1_Click" /><br />
    <asp:Label ID="Label2" runat="server" Text="Miniatura:" Visible="false" /><br />
    <asp:Image ID="Image1" runat="server" Visible="false" /><br />
    <asp:Label ID="Label1" runat="server" />
</asp:Content>
