<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Relatório contábil</title></head>
<body>
<form id="Form1" runat="server">
    <asp:Repeater ID="Igreja" runat="server" DataSourceID="DadosIgreja"><ItemTemplate><h1><%# Eval("nome") %></h1></ItemTemplate></asp:Repeater>
    <asp:SqlDataSource ID="DadosIgreja" runat="server" ConnectionString="<%$ ConnectionStrings:idpbam_cafinpi %>" ProviderName="<%$ ConnectionStrings:idpbam_cafinpi.ProviderName %>"
        SelectCommand="SELECT nome FROM igreja WHERE codigo = @ParamIgreja">
        <SelectParameters><asp:QueryStringParameter Name="ParamIgreja" QueryStringField="ParamIgreja" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <h2>Relatório contábil - <%: Request.QueryString["ParamMes"] %>/<%: Request.QueryString["ParamAno"] %></h2>
    <asp:GridView ID="Grid" runat="server" DataSourceID="Dados" EmptyDataText="Nenhum lançamento." />
    <asp:SqlDataSource ID="Dados" runat="server" ConnectionString="<%$ ConnectionStrings:bradator_cafinpi %>" ProviderName="<%$ ConnectionStrings:bradator_cafinpi.ProviderName %>"
        SelectCommand="SELECT L.CAT_NOME AS Categoria, SUM(CASE WHEN L.LAN_TIPO = 'E' THEN L.LAN_VALOR ELSE 0 END) AS Entradas, SUM(CASE WHEN L.LAN_TIPO = 'S' THEN L.LAN_VALOR ELSE 0 END) AS Saidas
            FROM TB_LANCAMENTO L WHERE strftime('%Y', L.LAN_DATA_VENCIMENTO) + 0 = @ParamAno AND strftime('%m', L.LAN_DATA_VENCIMENTO) + 0 = @ParamMes GROUP BY L.CAT_NOME ORDER BY L.CAT_NOME">
        <SelectParameters>
            <asp:QueryStringParameter Name="ParamAno" QueryStringField="ParamAno" Type="Int32" />
            <asp:QueryStringParameter Name="ParamMes" QueryStringField="ParamMes" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
