<%@ Control Language="C#" AutoEventWireup="true" CodeFile="BarraProceso.ascx.cs" Inherits="Includes_BarraProceso" %>
<asp:UpdateProgress ID="UpdateProgress1" runat="server">
    <ProgressTemplate>Procesando, espere por favor...</ProgressTemplate>
</asp:UpdateProgress>
