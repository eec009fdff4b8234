/*
 * End-to-end tests against a running site. A cookie-keeping HttpClient that does not follow
 * redirects fetches and posts pages. Post replays each page's hidden fields so that Web Forms
 * accepts the postback. The sqlite3 command-line tool then checks the rows written. Since the
 * database is shared, the queries pick out their rows by description.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// Drives the site that test.sh serves (SITE_URL, its database SITE_DB) as a browser would.
public class SiteTests
{
    const string Menu = "/Relatorios/RelatoriosAppFinan.aspx";
    const string Gerar = "/Datapages/GerarParcelaLancamentoPage.aspx";
    /// <summary>
    /// With redirects off, a test can read the Location of a 302. xUnit makes a new instance for
    /// each test, so each test starts with an empty cookie jar.
    /// </summary>
    readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
    {
        // SITE_URL must be set; a null value makes the Uri constructor throw.
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL")),
        Timeout = TimeSpan.FromMinutes(3)
    };

    HttpResponseMessage Send(HttpMethod Method, string Url, string Referer, Dictionary<string, string> Form = null)
    {
        var Request = new HttpRequestMessage(Method, Url) { Content = Form == null ? null : new FormUrlEncodedContent(Form) };
        if (Referer != null) Request.Headers.Referrer = new Uri(Client.BaseAddress, Referer);
        return Client.Send(Request);
    }

    string Get(string Url, string Referer = Menu) => Send(HttpMethod.Get, Url, Referer).Content.ReadAsStringAsync().Result;

    // Posts the page's form back: its hidden fields and the given ones.
    string Post(string Url, string Page, params string[] Fields)
    {
        // This matches only hidden inputs written with name, id and value in that order and in
        // double quotes, which is how the view-state fields appear. Values are HTML-decoded
        // because they sit inside attributes, and a repeated name makes ToDictionary throw.
        var Form = Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Fields come in name and value pairs, and they override hidden fields of the same name.
        // An odd count throws IndexOutOfRangeException.
        for (int i = 0; i < Fields.Length; i += 2) Form[Fields[i]] = Fields[i + 1];
        var Response = Send(HttpMethod.Post, Url, Menu, Form);
        // A 302 returns its Location instead of a body, so tests can compare the redirect target
        // with a path.
        return Response.StatusCode == HttpStatusCode.Found ? Response.Headers.Location.ToString() : Response.Content.ReadAsStringAsync().Result;
    }

    static string Sql(string Query)
    {
        // The database path and the query are passed as separate arguments, so the query needs no
        // shell quoting.
        var Info = new ProcessStartInfo("sqlite3") { RedirectStandardOutput = true };
        Info.ArgumentList.Add(Environment.GetEnvironmentVariable("SITE_DB"));
        Info.ArgumentList.Add(Query);
        using var Process = System.Diagnostics.Process.Start(Info);
        // In its default output sqlite3 prints one row per line with columns joined by |. Trim
        // drops the final newline.
        return Process.StandardOutput.ReadToEnd().Trim();
    }

    /// <summary>
    /// ComboBox2, 5, 4 and 3 carry CC_ID 1, CG_ID 2, CAT_ID 3 and CON_ID 2. RadTextBox2 is the
    /// installment count, and RadTextBox3 is the value in pt-BR form, which is stored as 150.5.
    /// </summary>
    string GerarParcelas(string Descricao, string Data) => Post(Gerar, Get(Gerar), "RadTextBox1", Descricao, "DatePicker1", Data, "ComboBox1", "S",
        "ComboBox2", "1", "ComboBox5", "2", "ComboBox4", "3", "ComboBox3", "2", "RadTextBox2", "3", "RadTextBox3", "150,50", "Button24", "Gerar");

    [Fact]
    public void GerarParcelas_EscreveUmaParcelaPorMes_ESemDataMostraOErro()
    {
        string Page = GerarParcelas("Aluguel", "2027-01-31");
        Assert.Contains("value=\"Aluguel\"", Page);
        Assert.Matches("<option value=\"3\" selected=\"selected\">\\s*Aluguel", Page);
        // The February date is clamped to the 28th, while March comes back to the 31st because
        // each date is counted from the first one. ORDER BY 1 sorts the rows by date.
        Assert.Equal("2027-01-31|1|150.5|S|3|Aluguel|2|1|2|3\n2027-02-28|2|150.5|S|3|Aluguel|2|1|2|3\n2027-03-31|3|150.5|S|3|Aluguel|2|1|2|3",
            Sql("SELECT date(LAN_DATA_VENCIMENTO), LAN_PARCELA, LAN_VALOR, LAN_TIPO, CAT_ID, CAT_NOME, CON_ID, CC_ID, CG_ID, LAN_QTD_PARCELAS FROM TB_LANCAMENTO WHERE LAN_DESCRICAO = 'Aluguel' ORDER BY 1"));

        // An empty date does not parse, so the picker posts null. The page shows an error, and the
        // count of 0 confirms that no row was written.
        Page = GerarParcelas("Sem data", "");
        Assert.Matches("<span id=\"labError\"[^>]*>[^<]+</span>", Page);
        Assert.Equal("0", Sql("SELECT COUNT(*) FROM TB_LANCAMENTO WHERE LAN_DESCRICAO = 'Sem data'"));
    }

    [Fact]
    public void SelecionarMes_AbreORelatorioContabilDaIgreja()
    {
        // Without a Referer the page redirects to the menu. Get sends a Referer, so the next
        // request is served.
        Assert.Equal(Menu, Send(HttpMethod.Get, "/Datapages/PageSelecionarMes.aspx?ParamRel=5", null).Headers.Location.ToString());

        string Url = "/Datapages/PageSelecionarMes.aspx?ParamRel=5", Page = Get(Url);
        // The default year and month are those of the server's current date.
        Assert.Contains($"value=\"{DateTime.Now.Year}\"", Page);
        Assert.Contains($"<option value=\"{DateTime.Now.Month}\" selected=\"selected\">", Page);
        Assert.Contains("NavigatePopup('/Relatorios/RelContabil.aspx?ParamIgreja=1&ParamAno=2026&ParamMes=3');",
            Post(Url, Page, "RadTextBox1", "2026", "ComboBox1", "3", "Button1", "Abrir"));
    }

    [Fact]
    public void SelecionarMes_RelatorioQueNaoENumeroMostraOErro()
    {
        // A ParamRel that is not a number produces an alert script and opens no report.
        string Url = "/Datapages/PageSelecionarMes.aspx?ParamRel=x", Page = Post(Url, Get(Url), "RadTextBox1", "2026", "ComboBox1", "3", "Button1", "Abrir");
        Assert.Contains("alert('", Page);
        Assert.DoesNotContain("NavigatePopup('", Page);
    }

    [Fact]
    public void Menu_PedeEntradaELevaAosRelatorios()
    {
        Assert.StartsWith("/Login.aspx", Send(HttpMethod.Get, Menu, null).Headers.Location.ToString());
        string Login = Get("/Login.aspx");
        // A wrong password leaves the user on the sign-in page with this message.
        Assert.Contains("Usuário ou senha inválidos.", Post("/Login.aspx", Login, "Usuario", "tesoureiro", "Senha", "errada", "BotaoEntrar", "Entrar"));
        // Right credentials give a 302 to the encoded ReturnUrl, and the client keeps the sign-in
        // cookie for the later requests.
        Assert.Equal(Menu, Post("/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(Menu), Login, "Usuario", "tesoureiro", "Senha", "caf2015", "BotaoEntrar", "Entrar"));

        string Page = Get(Menu);
        for (int Rel = 1; Rel <= 5; Rel++)
            Assert.Contains($"location.href=&#39;../Datapages/PageSelecionarMes.aspx?ParamRel={Rel}&#39;", Page);
        Assert.Contains("NavigatePopup('/Relatorios/EntradaMembroSemanal.aspx?Paramigreja=&ParamCNPJ=');", Post(Menu, Page, "Button34", "Entrada"));
    }

    [Fact]
    public void RelLancamentos_ListaSoOMesPedido()
    {
        GerarParcelas("Conta de luz", "2027-01-15");
        string Page = Get("/Relatorios/RelLancamentos.aspx?ParamAno=2027&ParamMes=2");
        Assert.Contains("<td>2027-02-15</td><td>Conta de luz</td>", Page);
        Assert.DoesNotContain("2027-01-15", Page);
        Assert.DoesNotContain("2027-03-15", Page);
    }
}
