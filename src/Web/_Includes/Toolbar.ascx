<%@ Control Language="C#" AutoEventWireup="true" CodeFile="Toolbar.ascx.cs" Inherits="Includes_Toolbar" %>
<div>
    <asp:Label ID="lblTitulo" runat="server" Font-Bold="true" />
    <asp:ImageButton ID="imbAyuda" runat="server" Visible="false" ImageUrl="~/imagenes/blanco.png" AlternateText="Ayuda" />
</div>
<div>
    <span id="ctlNuevo" runat="server">
        <asp:ImageButton ID="btnNuevo" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Nuevo" OnClick="btnNuevo_Click" />
        <asp:LinkButton ID="lnkNuevo" runat="server" Text="Nuevo" OnClick="LnkNuevo_Click" />
    </span>
    <span id="ctlBuscar" runat="server">
        <asp:ImageButton ID="btnBuscar" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Buscar" OnClick="btnBuscar_Click" />
        <asp:LinkButton ID="lnkBuscar" runat="server" Text="Buscar" OnClick="lnkBuscar_Click" />
    </span>
    <span id="ctlGuardar" runat="server">
        <asp:ImageButton ID="btnGuardar" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Guardar" OnClick="btnGuardar_Click" />
        <asp:LinkButton ID="lnkGuardar" runat="server" Text="Guardar" OnClick="lnkGuardar_Click" />
    </span>
    <span id="ctlEliminar" runat="server">
        <asp:ImageButton ID="btnEliminar" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Eliminar" OnClick="btnEliminar_Click" />
        <asp:LinkButton ID="lnkEliminar" runat="server" Text="Eliminar" OnClick="lnkEliminar_Click" />
    </span>
    <span id="ctlImprimir" runat="server">
        <asp:ImageButton ID="btnImprimir" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Imprimir" OnClick="btnImprimir_Click" />
        <asp:LinkButton ID="lnkImprimir" runat="server" Text="Imprimir" OnClick="lnkImprimir_Click" />
    </span>
    <span id="ctlExcel" runat="server">
        <asp:ImageButton ID="btnExcel" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Excel" OnClick="btnExcel_Click" />
        <asp:LinkButton ID="lnkExcel" runat="server" Text="Excel" OnClick="lnkExcel_Click" />
    </span>
    <asp:ImageButton ID="btnNuevaReserva" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Nueva reserva" OnClick="btnNuevaReserva_Click" />
    <asp:LinkButton ID="lnkNuevaReserva" runat="server" Text="Nueva reserva" OnClick="lnkNuevaReserva_Click" />
    <asp:ImageButton ID="btnSalir" runat="server" ImageUrl="~/imagenes/blanco.png" AlternateText="Salir" OnClick="btnSalir_Click" />
    <asp:LinkButton ID="lnkSalir" runat="server" Text="Salir" OnClick="lnkSalir_Click" />
</div>
