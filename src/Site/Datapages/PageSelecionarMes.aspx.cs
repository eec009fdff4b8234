/*
 * Lets a user pick a year and month and opens one of five reports for that period in a popup
 * window. OnInit reads ParamRel and ParamIgreja from the query string, then falls back to the
 * session, then to "0" and "". It sends requests with no referrer back to the start page.
 * ShowFormulas and ShowInitialValues prefill the year box and the month combo from
 * EnvironmentVariable. InitializeAlias copies the control values into the *Field members and the
 * provider's AliasVariables, and the button handler builds the report URL from those fields, so it
 * sees the entered year and month only after InitializeAlias has run in that request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;

using System.Data;
using System.Globalization;

using Telerik.Web.UI;
using Telerik.Web;


namespace PROJETO.DataPages
{
	/// <summary>
	/// Overrides the GeneralDataPage hooks. PageInsert is fixed at true and OpenInEditMode at true,
	/// so the edit/insert branches below resolve the same way on every request.
	/// </summary>
	public class PageSelecionarMes : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
{
	protected RadStyleSheetManager styleSheetManager;
	protected RadCodeBlock HeaderCodeBlock;
	protected System.Web.UI.HtmlControls.HtmlHead Head1;
	protected RadCodeBlock BodyCodeBlock;
	protected ScriptManager MainScriptManager;
	protected RadLabel Label1;
	protected RadLabel Label3;
	protected RadTextBox RadTextBox1;
	protected RadLabel Label2;
	protected RadComboBox ComboBox1;
	protected RadButton Button1;
	protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
	protected RadAjaxLoadingPanel ___Form1_AjaxLoading;
	protected RadAjaxPanel MainAjaxPanel;
	protected System.Web.UI.HtmlControls.HtmlForm Form1;
	protected RadCodeBlock EndCodeBlock;
	/// <summary>
	/// Assigned only by CreateProvider. ComboBox1Items, AliasVariables, FillCombo and
	/// AUX_igrejaProvider are all reached through it, so those members need it to be set first.
	/// </summary>
	protected PrvSelecionarMesPageProvider PageProvider;

	protected override void OnInit(System.EventArgs e)
	{
		// The query string takes precedence over the session. A missing session key makes ToString
		// throw, and the empty catch absorbs that, so ParamRel ends as "0", which matches none of
		// the report branches in the button handler.
		ParamRel = HttpContext.Current.Request.QueryString["ParamRel"];
		try
		{
			if (String.IsNullOrEmpty(ParamRel))
			ParamRel = HttpContext.Current.Session["ParamRel"].ToString();
		}
		catch { } 
		if (String.IsNullOrEmpty(ParamRel))
		ParamRel = "0";
		ParamIgreja = HttpContext.Current.Request.QueryString["ParamIgreja"];
		try
		{
			if (String.IsNullOrEmpty(ParamIgreja))
			ParamIgreja = HttpContext.Current.Session["ParamIgreja"].ToString();
		}
		catch { } 
		if (String.IsNullOrEmpty(ParamIgreja))
		ParamIgreja = "";
		// AjaxPanel must be assigned here because the button handler queues its popup script on
		// AjaxPanel.ResponseScripts during postbacks. On those postbacks the client init is re-run
		// 100 ms after the response.
		AjaxPanel = MainAjaxPanel;
		if (IsPostBack)
		{
			AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
		}
		// A request without a referrer, such as a typed address or a bookmark, is redirected to
		// Utility.StartPageName, and base.OnInit is not reached for it.
		if (HttpContext.Current.Request.UrlReferrer == null)
		{
			HttpContext.Current.Response.Redirect(Utility.StartPageName);
			return;
		}
		if (!PageInsert)
		DisableEnableContros(false);
		base.OnInit(e);
	}
	
	/// <summary>
	/// Fixed identifiers for the form, table, database, page and project, returned to the base
	/// class.
	/// </summary>
	public override string FormID
	{
		get
		{
			return "35770";
		}
	}
	
	public override string TableName
	{
		get
		{
			return "TB_MES_REFERENCIA";
		}
	}
	
	public override string DatabaseName
	{
		get
		{
			return "idpbam_cafinpi";
		}
	}
	
	public override string PageName
	{
		get
		{
			return "PageSelecionarMes.aspx";
		}
	}
	
	public override string ProjectID
	{
		get
		{
			return "25BD3B22";
		}
	}
	
	public override string TableParameters
	{
		get
		{
			return "true";
		}
	}
	
	public override bool PageInsert
	{
		get
		{
			return true;
		}
	}
	
	/// <summary>
	/// Edit, insert and delete rights are recomputed through the validation methods on every read.
	/// Viewing is always allowed.
	/// </summary>
	public override bool CanEdit
	{
		get
		{
			return UpdateValidation();
		}
	}
	
	public override bool CanInsert
	{
		get
		{
			return InsertValidation();
		}
	}
	
	public override bool CanDelete
	{
		get
		{
			return DeleteValidation();
		}
	}
	
	public override bool CanView
	{
		get
		{
			 return true;
		}
	}
	
	public override bool OpenInEditMode
	{
		get
		{
			return true;
		}
	}
	
	public override void CreateProvider()
	{
		PageProvider = new PrvSelecionarMesPageProvider(this);
	}
	
	private void InitializePageContent()
	{
		
	}
	
	public override void UpdateItemFromControl(GeneralDataProviderItem Item)
	{
		if ((this.PageState != FormStateEnum.Edit) && IsPostBack)
		{
		}
		InitializeAlias(Item);
	}
	
	/// <summary>
	/// Builds the item from the provider, validates it on request, and merges its errors into
	/// PageErrors. The method returns null only when the provider does.
	/// </summary>
	public override GeneralDataProviderItem LoadItemFromControl(System.Boolean EnableValidation)
	{
		var ReturnItem = this.PageProvider.GetDataProviderItem(this.DataProvider);
        if (this.PageState != FormStateEnum.Edit)
        {
        }
        else
        {
            // In Edit state the freshly built item is discarded, and the row at PageNumber is read
            // from the main data provider instead.
            ReturnItem = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Selected);
        }
        if (EnableValidation)
        {
            InitializeAlias(ReturnItem);
            // Auxiliary tables are filled only in Insert state and before Validate, so validation
            // sees them.
            if (this.PageState == FormStateEnum.Insert)
            {
                FillAuxiliarTables();
            }
            PageProvider.Validate(ReturnItem);
        }
		if (ReturnItem != null)
		PageErrors.Add(ReturnItem.Errors);
		return ReturnItem;
	}
	
	public override void DefineMask()
	{
		
	}
	
	public override void DefineStartScripts()
	{
		// Pressing Enter in the year box or the month combo moves focus to the next control
		// instead of submitting.
		Utility.SetControlTabOnEnter(RadTextBox1);
		Utility.SetControlTabOnEnter(ComboBox1);
	}
	
	public override void DisableEnableContros(bool Action)
	{
		
	}
	
	public override void ClearFields(bool ShouldClearFields)
	{
		if (ShouldClearFields)
		{
		}
		// PageInsert is always true, so this branch always re-enables the controls.
		if (!PageInsert && PageState == FormStateEnum.Edit)
		DisableEnableContros(false);
		else
		DisableEnableContros(true);
	}
	
	public override void ShowInitialValues()
	{
		try
		{
			// Preselects the current month: with ActualMonth 3 it looks for the combo item whose
			// Value is "3". If no item matches, FirstOrDefault yields null, .Text throws, and the
			// catch clears both the value and the text.
			ComboBox1.SelectedValue  = EnvironmentVariable.ActualMonth.ToString();
			ComboBox1.Text = PageProvider.ComboBox1Items.Where(p => p.Value == EnvironmentVariable.ActualMonth.ToString())
			.FirstOrDefault()
			.Text;
		}
		catch (Exception)
		{
			ComboBox1.SelectedValue  = "";
			ComboBox1.Text = "";
		}
	}
	
	public override void PageEdit()
	{
		base.PageEdit();
	}
	
	public override void ShowFormulas()
	{
		// Angle brackets in the label texts are HTML-escaped so they display literally.
		Label1.Text = Label1.Text.Replace("<", "&lt;");
		Label1.Text = Label1.Text.Replace(">", "&gt;");
		Label3.Text = Label3.Text.Replace("<", "&lt;");
		Label3.Text = Label3.Text.Replace(">", "&gt;");
		try
		{
			// The year box is filled from ActualYear. If reading it throws, the box is left empty.
			RadTextBox1.Text = EnvironmentVariable.ActualYear.ToString();
		}
		catch
		{
			RadTextBox1.Text = "";
		}
		// Removes the current culture's text for NaN, so a non-numeric year shows as an empty box.
		RadTextBox1.Text = RadTextBox1.Text.Replace(Double.NaN.ToString(), "");
		Label2.Text = Label2.Text.Replace("<", "&lt;");
		Label2.Text = Label2.Text.Replace(">", "&gt;");
		try
		{
			ComboBox1.SelectedValue  = EnvironmentVariable.ActualMonth.ToString();
			ComboBox1.Text = PageProvider.ComboBox1Items.Where(p => p.Value == EnvironmentVariable.ActualMonth.ToString())
			.FirstOrDefault()
			.Text;
		}
		catch (Exception)
		{
			ComboBox1.SelectedValue  = "";
			ComboBox1.Text = "";
		}
	}
	
	public override void DefinePageContent(GeneralDataProviderItem Item)
	{
		ApplyMasks(RadTextBox1);
		this.InitializePageContent();
		base.DefinePageContent(Item);
	}
	
	/// <summary>
	/// Looks up the stored value only when the combo has no loaded items and a value is given. On a
	/// match it sets the text, the value and AllowFilter="False". In every other case the selection
	/// is cleared.
	/// </summary>
	private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
	{
		if (Combo.Items.Count == 0 && !String.IsNullOrEmpty(Value))
		{
			var DataProviderItem = this.PageProvider.GetComboItem(Provider, Value);
			if (DataProviderItem != null)
			{
				Combo.Text = PageProvider.GetItemText(Provider, DataProviderItem);
				Combo.SelectedValue = PageProvider.GetItemValue(Provider, DataProviderItem).ToString();
				Combo.Attributes.Add("AllowFilter", "False");
				return;
			}
		}
		Combo.Text = null;
		Combo.SelectedValue = null;
	}
	/// <summary>
	/// Snapshot of the control and item values taken by InitializeAlias. The button handler reads
	/// RadTextBox1Field and ComboBox1Field, which stay "" until InitializeAlias runs.
	/// </summary>
	public string RadTextBox1Field = "";
	public string ComboBox1Field = "";
	public System.Int64 mesReferenciaField = 0;
	public System.Int64 anoReferenciaField = 0;
	public System.DateTime? CriadoEmField = null;
	public string CriadoPorField = "";
	
	public string ParamRel = "";
	public string ParamIgreja = "";
	
	protected System.Web.Profile.DefaultProfile Profile
	{
		get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
	}
	
	protected ASP.global_asax ApplicationInstance
	{
		get { return (ASP.global_asax)this.Context.ApplicationInstance; }
	}
	
	public override void InitializeAlias(GeneralDataProviderItem Item)
	{
		// A new dictionary on each call keeps the Add calls below from failing on keys left by an
		// earlier call.
		PageProvider.AliasVariables = new Dictionary<string, object>();
		PageProvider.AliasVariables.Clear();
		try
		{
			RadTextBox1Field = RadTextBox1.Text;
		}
		catch
		{
			RadTextBox1Field = "";
		}
		try
		{
			ComboBox1Field = ComboBox1.SelectedValue;
		}
		catch
		{
			ComboBox1Field = "";
		}
		try
		{
			if (Item != null)
			{
				// Each item field is parsed with the current culture. A null item, a missing field
				// or a parse failure leaves 0, null or "" instead.
				mesReferenciaField = Int64.Parse(Item["mesReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
			}
			else
			{
				mesReferenciaField = 0;
			}
		}
		catch
		{
			mesReferenciaField = 0;
		}
		try
		{
			if (Item != null)
			{
				anoReferenciaField = Int64.Parse(Item["anoReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
			}
			else
			{
				anoReferenciaField = 0;
			}
		}
		catch
		{
			anoReferenciaField = 0;
		}
		try
		{
			if (Item != null)
			{
				CriadoEmField = DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);
			}
			else
			{
				CriadoEmField = null;
			}
		}
		catch
		{
			CriadoEmField = null;
		}
		try
		{
			if (Item != null)
			{
				CriadoPorField = Item["CriadoPor"].GetFormattedValue();
			}
			else
			{
				CriadoPorField = "";
			}
		}
		catch
		{
			CriadoPorField = "";
		}
		PageProvider.AliasVariables.Add("RadTextBox1Field", RadTextBox1Field);
		PageProvider.AliasVariables.Add("ComboBox1Field", ComboBox1Field);
		PageProvider.AliasVariables.Add("mesReferenciaField", mesReferenciaField);
		PageProvider.AliasVariables.Add("anoReferenciaField", anoReferenciaField);
		PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
		PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
		
		// Alongside the field values, the page parameters and the page itself are exposed to the
		// provider under fixed keys.
		PageProvider.AliasVariables.Add("ParamRel", ParamRel);
		PageProvider.AliasVariables.Add("ParamIgreja", ParamIgreja);
		
		PageProvider.AliasVariables.Add("BasePage", this);
	}
	
/// <summary>
/// Each of the five blocks parses ParamRel again and handles one value from 1 to 5. Any other
/// number opens nothing. If parsing throws, the exception message is added to PageErrors and shown.
/// </summary>
protected void ___Button1_OnClick(object sender, EventArgs e)
{
	String url;
	try
	{
		if (int.Parse(ParamRel) == 1)
		{
			// Year and month come from the fields captured by InitializeAlias. With year "2023"
			// and month "4", the URL becomes …/RelLancamentos.aspx?ParamAno=2023&ParamMes=4.
			url = this.ResolveUrl("~/Relatorios/RelLancamentos.aspx?ParamAno={ParamAno}&ParamMes={ParamMes}");
			url = url.Replace("{ParamAno}", Uri.EscapeDataString(RadTextBox1Field.ToString()));
			url = url.Replace("{ParamMes}", Uri.EscapeDataString(ComboBox1Field.ToString()));
			// The URL is first escaped per value with Uri.EscapeDataString and then
			// JavaScript-encoded, so it can be placed inside the single-quoted NavigatePopup
			// argument.
			url = HttpUtility.JavaScriptStringEncode(url);
			try
			{
				// On a first load the script is registered as a startup script. On a postback it
				// is queued on the AJAX panel instead.
				if (!Page.IsPostBack)
				{
					ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
				}
				else
				{
					AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url + "');");
				}
			}
			catch (Exception)
			{
			}
		}
	}
	catch (Exception ex)
	{
		PageErrors.Add("Error", ex.Message);
		ShowErrors();
	}
	try
	{
		if (int.Parse(ParamRel) == 2)
		{
			url = this.ResolveUrl("~/Relatorios/RelFechamentoCaixa.aspx?ParamAno={ParamAno}&ParamMes={ParamMes}");
			url = url.Replace("{ParamAno}", Uri.EscapeDataString(RadTextBox1Field.ToString()));
			url = url.Replace("{ParamMes}", Uri.EscapeDataString(ComboBox1Field.ToString()));
			url = HttpUtility.JavaScriptStringEncode(url);
			try
			{
				if (!Page.IsPostBack)
				{
					ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
				}
				else
				{
					AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url + "');");
				}
			}
			catch (Exception)
			{
			}
		}
	}
	catch (Exception ex)
	{
		PageErrors.Add("Error", ex.Message);
		ShowErrors();
	}
	try
	{
		if (int.Parse(ParamRel) == 3)
		{
			url = this.ResolveUrl("~/Relatorios/RelMovContaMensal.aspx?ParamAno={ParamAno}&ParamMes={ParamMes}");
			url = url.Replace("{ParamAno}", Uri.EscapeDataString(RadTextBox1Field.ToString()));
			url = url.Replace("{ParamMes}", Uri.EscapeDataString(ComboBox1Field.ToString()));
			url = HttpUtility.JavaScriptStringEncode(url);
			try
			{
				if (!Page.IsPostBack)
				{
					ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
				}
				else
				{
					AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url + "');");
				}
			}
			catch (Exception)
			{
			}
		}
	}
	catch (Exception ex)
	{
		PageErrors.Add("Error", ex.Message);
		ShowErrors();
	}
	try
	{
		if (int.Parse(ParamRel) == 4)
		{
			url = this.ResolveUrl("~/Relatorios/RelMovMensalCentroCusto.aspx?ParamAno={ParamAno}&ParamMes={ParamMes}");
			url = url.Replace("{ParamAno}", Uri.EscapeDataString(RadTextBox1Field.ToString()));
			url = url.Replace("{ParamMes}", Uri.EscapeDataString(ComboBox1Field.ToString()));
			url = HttpUtility.JavaScriptStringEncode(url);
			try
			{
				if (!Page.IsPostBack)
				{
					ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
				}
				else
				{
					AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url + "');");
				}
			}
			catch (Exception)
			{
			}
		}
	}
	catch (Exception ex)
	{
		PageErrors.Add("Error", ex.Message);
		ShowErrors();
	}
	try
	{
		if (int.Parse(ParamRel) == 5)
		{
			url = this.ResolveUrl("~/Relatorios/RelContabil.aspx?ParamIgreja={ParamIgreja}&ParamAno={ParamAno}&ParamMes={ParamMes}");
			// Only the fifth report also carries the church code, read from the "codigo" field of
			// the current AUX_igrejaProvider item.
			url = url.Replace("{ParamIgreja}", Uri.EscapeDataString(System.Convert.ToString(PageProvider.AUX_igrejaProvider.Item["codigo"].GetValue()).ToString()));
			url = url.Replace("{ParamAno}", Uri.EscapeDataString(RadTextBox1Field.ToString()));
			url = url.Replace("{ParamMes}", Uri.EscapeDataString(ComboBox1Field.ToString()));
			url = HttpUtility.JavaScriptStringEncode(url);
			try
			{
				if (!Page.IsPostBack)
				{
					ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
				}
				else
				{
					AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url + "');");
				}
			}
			catch (Exception)
			{
			}
		}
	}
	catch (Exception ex)
	{
		PageErrors.Add("Error", ex.Message);
		ShowErrors();
	}
}
	public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
	{
		ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
	}
	
	/// <summary>
	/// Reads the AllowFilter flag from the request context. When the key is absent, the default
	/// pair has a null Value and filtering stays off. FillCombo's result tells the combo whether
	/// more items remain.
	/// </summary>
	protected void ___ComboBox1_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		var FilterAttribute = e.Context.Where(c => c.Key == "AllowFilter").FirstOrDefault();
		bool AllowFilter = false;
		if (FilterAttribute.Value != null)
		AllowFilter = Convert.ToBoolean(FilterAttribute.Value);
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox1Items, sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilter);
	}
	
}
}
