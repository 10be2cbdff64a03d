<%@ Page Language="C#" AutoEventWireup="true" Inherits="Zegar.MetodyStrony" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Metody strony</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
        <input type="button" value="Pobierz czas serwera"
            onclick="PageMethods.PobierzCzasSerwera(function (czas) { document.getElementById('czas').innerHTML = czas; });" />
        <span id="czas"></span>
    </form>
</body>
</html>
