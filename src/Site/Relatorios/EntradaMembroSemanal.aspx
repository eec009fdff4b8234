<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Entradas semanais por membro</title></head>
<body>
<form id="Form1" runat="server">
    <h2>Entradas semanais por membro</h2>
    <asp:GridView ID="Grid" runat="server" DataSourceID="Dados" EmptyDataText="Nenhum lançamento." />
    <asp:SqlDataSource ID="Dados" runat="server" ConnectionString="<%$ ConnectionStrings:bradator_cafinpi %>" ProviderName="<%$ ConnectionStrings:bradator_cafinpi.ProviderName %>"
        SelectCommand="SELECT L.LAN_ROL_MEMBRO AS Membro, strftime('%Y-%W', L.LAN_DATA_VENCIMENTO) AS Semana, SUM(L.LAN_VALOR) AS Valor
            FROM TB_LANCAMENTO L WHERE L.LAN_TIPO = 'E' GROUP BY L.LAN_ROL_MEMBRO, Semana ORDER BY Semana, L.LAN_ROL_MEMBRO">
    </asp:SqlDataSource>
</form>
</body>
</html>
