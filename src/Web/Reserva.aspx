<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Reserva.aspx.cs" Inherits="Reserva" %>
<%@ Register Src="~/_Includes/Toolbar.ascx" TagPrefix="uc" TagName="Toolbar" %>
<%@ Register Src="~/_Includes/DatePickerJQ.ascx" TagPrefix="uc" TagName="DatePickerJQ" %>
<%@ Register Src="~/_Includes/BarraProceso.ascx" TagPrefix="uc" TagName="BarraProceso" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Reserva</title>
    <link rel="stylesheet" href="Includes/JS/Jquery/jquery-ui.css" />
    <script type="text/javascript" src="Includes/JS/Jquery/jquery.min.js"></script>
    <script type="text/javascript" src="Includes/JS/Jquery/jquery-ui.min.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="updReserva" runat="server">
            <ContentTemplate>
                <uc:Toolbar ID="Toolbar1" runat="server" Titulo="Reserva" FileAyuda="Reserva.htm"
                    OnNuevo_Click="Toolbar1_Nuevo_Click" OnBuscar_Click="Toolbar1_Buscar_Click"
                    OnGuardar_Click="Toolbar1_Guardar_Click" OnEliminar_Click="Toolbar1_Eliminar_Click"
                    OnImprimir_Click="Toolbar1_Imprimir_Click" OnExcel_Click="Toolbar1_Excel_Click"
                    OnSalir_Click="Toolbar1_Salir_Click" />
                <p>Fecha: <uc:DatePickerJQ ID="dtpFecha" runat="server" AutoFecha="true" /></p>
                <p><asp:Label ID="lblEstado" runat="server" /></p>
                <asp:GridView ID="grdFechas" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="Fecha" HeaderText="Fecha" DataFormatString="{0:d}" />
                    </Columns>
                </asp:GridView>
            </ContentTemplate>
        </asp:UpdatePanel>
        <uc:BarraProceso ID="BarraProceso1" runat="server" AssociatedUpdatePanelID="updReserva" DisplayAfter="300" />
    </form>
</body>
</html>
