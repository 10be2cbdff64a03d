<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="Default.aspx.cs" Inherits="KsiegaGosci.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Księga gości</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" />
        <p>
            Imię:<br />
            <asp:TextBox ID="TextBox1" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1"
                ErrorMessage="Podaj imię." Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox1"
                ValidationExpression=".{1,50}" ErrorMessage="Imię może mieć najwyżej 50 znaków." Text="*" />
        </p>
        <p>
            Treść wpisu:<br />
            <asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" Rows="5" Columns="50" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2"
                ErrorMessage="Wpisz treść." Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="TextBox2"
                ValidationExpression="[\s\S]{1,2000}" ErrorMessage="Treść może mieć najwyżej 2000 znaków." Text="*" />
        </p>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Dodaj wpis" OnClick="Button1_Click" />
    </form>
</body>
</html>
