<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ExcelReport.aspx.cs" Inherits="ExcelReport" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="grdExcelReport" runat="server" AutoGenerateColumns="true" />
    </form>
</body>
</html>
