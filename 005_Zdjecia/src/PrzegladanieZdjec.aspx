<%@ Page Title="Przeglądanie zdjęć" Language="C#" MasterPageFile="~/Zdjecia.Master" AutoEventWireup="true" CodeBehind="PrzegladanieZdjec.aspx.cs" Inherits="Zdjecia.PrzegladanieZdjec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    Kategoria:
    <asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="LinqDataSource1" AutoPostBack="true"
        DataTextField="NazwaKategorii" DataValueField="NazwaPodkatalogu" />
    <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="Zdjecia.ZdjeciaDataContext" TableName="Kategorias" />
    <br />
    <asp:Repeater ID="Repeater1" runat="server" DataSourceID="LinqDataSource2" OnItemCommand="Repeater1_ItemCommand">
        <ItemTemplate>
            <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl='<%# Eval("ŚcieżkaPlikuMiniatury") %>'
                CommandArgument='<%# Eval("ŚcieżkaPliku") %>' ToolTip='<%# Eval("Opis") %>' />
        </ItemTemplate>
    </asp:Repeater>
    <asp:LinqDataSource ID="LinqDataSource2" runat="server" ContextTypeName="Zdjecia.ZdjeciaDataContext" TableName="Zdjecies"
        AutoGenerateWhereClause="true">
        <WhereParameters>
            <asp:ControlParameter Name="Kategoria" ControlID="DropDownList1" PropertyName="SelectedValue" Type="String" />
            <asp:Parameter Name="Publiczne" DefaultValue="true" Type="Boolean" />
        </WhereParameters>
    </asp:LinqDataSource>
</asp:Content>
