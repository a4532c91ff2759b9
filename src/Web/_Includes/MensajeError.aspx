<%@ Page Language="C#" AutoEventWireup="true" CodeFile="MensajeError.aspx.cs" Inherits="Includes_MensajeError" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Error</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2><%= Server.HtmlEncode(TextoMensaje) %></h2>
        <asp:Label ID="lblMensaje" runat="server" />
    </form>
</body>
</html>
