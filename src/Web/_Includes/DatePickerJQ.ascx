<%@ Control Language="C#" AutoEventWireup="true" CodeFile="DatePickerJQ.ascx.cs" Inherits="Includes_DatePickerJQ" %>
<script type="text/javascript" src="<%= RegionalScript %>"></script>
<script type="text/javascript" src="<%= ResolveClientUrl("~/Includes/JS/KeyFecha.js") %>"></script>
<asp:TextBox ID="fecha" runat="server" MaxLength="10" />
<script type="text/javascript">
    Sys.Application.add_load(function () { $("#<%= fecha.ClientID %>").datepicker(); });
</script>
