/*
 * Shows a menu page of report buttons inside the shared header and financial sidebar layout.
 * OnLoad checks authentication and then escapes the label text, and any exception there is
 * swallowed, so the page still renders. The click handler shown opens the weekly member entry
 * report in a popup window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web;
using Telerik.Web.UI;
using PROJETO.DataProviders;

namespace PROJETO
{
	public class RelatoriosAppFinan : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
	protected RadStyleSheetManager styleSheetManager;
	protected RadCodeBlock HeaderCodeBlock;
	protected RadCodeBlock BodyCodeBlock;
	protected ScriptManager MainScriptManager;
	protected RadLabel Label5;
	protected RadButton Button25;
	protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
	protected RadButton Button18;
	protected RadButton Button21;
	protected RadButton Button22;
	protected RadButton Button19;
	protected RadButton Button32;
	protected RadButton Button26;
	protected RadButton Button27;
	protected RadButton Button29;
	protected RadButton Button30;
	protected RadButton Button31;
	protected RadButton Button33;
	protected RadButton Button34;
	protected RadButton Button28;
	protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
	protected Header gvLayoutHeader;
	protected Sidebar_Financeiro gvLayoutSidebar;
	protected System.Web.UI.HtmlControls.HtmlForm Form1;
	protected RadCodeBlock EndCodeBlock;

	protected override void OnLoad(EventArgs e)
	{
		try
		{
			// The authentication check runs first, so if it throws, the content setup and the
			// postback reference below are skipped.
			Utility.CheckAuthentication(this, true);
			this.InitializePageContent();
			// Requesting a postback event reference makes ASP.NET emit the client-side
			// __doPostBack script for this page.
			Page.ClientScript.GetPostBackEventReference(new PostBackOptions(this));
		}
		catch (Exception)
		{
		}
	}
	
	public void ShowFormulas()
	{
		Label5.Text = Label5.Text.Replace("<", "&lt;");
		Label5.Text = Label5.Text.Replace(">", "&gt;");
	}
	
	private void InitializePageContent()
	{
		this.ShowFormulas();
	}
	
protected void ___Button34_OnClick(object sender, EventArgs e)
{
	String url;
	try
	{
		// Both placeholders are replaced with empty strings, so the report receives Paramigreja
		// and ParamCNPJ with no value.
		url = this.ResolveUrl("~/Relatorios/EntradaMembroSemanal.aspx?Paramigreja={Paramigreja}&ParamCNPJ={ParamCNPJ}");
		url = url.Replace("{Paramigreja}", "");
		url = url.Replace("{ParamCNPJ}", "");
		try
		{
			ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
		}
		catch (Exception)
		{
		}
	}
	catch (Exception)
	{
	}
}
	/// <summary>
	/// Runs before the controls process the request, so parsing and formatting in the request use
	/// the culture set by Utility.SetThreadCulture.
	/// </summary>
	protected override void InitializeCulture()
	{
		Utility.SetThreadCulture();
	}
	
	protected System.Web.Profile.DefaultProfile Profile
	{
		get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
	}
	
	protected ASP.global_asax ApplicationInstance
	{
		get { return (ASP.global_asax)this.Context.ApplicationInstance; }
	}
	
}
}
