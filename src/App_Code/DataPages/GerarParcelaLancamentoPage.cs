/*
 * Builds a page that collects the inputs for generating a series of installment entries:
 * description, first due date, type, cost center, group, category, account, installment count and
 * value. These come from Telerik controls, together with values read from the TB_PARAMETRO record.
 * InitializeAlias copies them into the public fields and into PageProvider.AliasVariables.
 * LoadItemFromControl runs it before Validate, and SetParametersValues uses the captured category
 * to key the category lookup. ___Button24_OnClick then passes these field values, under its own
 * parameter names, to a Processo_GerarProcessProvider predefined process. The ComboBox handlers
 * serve the combos' on-demand item loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.Caching;
using System.Web.SessionState;
using Telerik.Web.UI;
using PROJETO.DataBase;
using PROJETO.DataProviders;
using System.Linq;
using System.Data.SqlClient;

namespace PROJETO.DataPages
{
    public partial class GerarParcelaLancamentoPage : GeneralDataPage, IRequiresSessionState
    {
        #region  Fields/Properties

        /// <summary>
        /// Created in CreateProvider. Supplies the main provider, the combo sources, the category
        /// auxiliary provider and the alias dictionary that the rest of the page reads and writes.
        /// </summary>
        protected PrvParcelaLancamentoPageProvider PageProvider;

        /// <summary>
        /// These fields keep the last values captured by InitializeAlias, the only method here that
        /// assigns them. When a control can't be read or parsed, strings fall back to "", numbers
        /// to 0 and the date to null.
        /// </summary>
        public string TxtDescField = "";
        public DateTime? DataLancField;
        public string CBTipoField = "";
        public string CBCC_IDField = "";
        public string CBGC_IDField = "";
        public string CBCatIDField = "";
        public string CBContaField = "";
        public int TXTParcelasField = 0;
        public double TxtValorField = 0;
        /// <summary>
        /// The fields from here down come from the TB_PARAMETRO item, not from controls. They stay
        /// 0 when no item is given or its value won't parse as a number.
        /// </summary>
        public long PAR_CAT_TRANSFField = 0;
        public long CC_SAIDA_CONTRIBUICAOMMField = 0;
        public long PAR_CENTROCUSTOField = 0;
        public double PERC_REPASSE_AMField = 0;
        public double PERC_REPASSE_NACIONALField = 0;
        public long CAT_MISSOES_AMField = 0;
        public long CAT_MISSOES_NACIONALField = 0;

        /// <summary>
        /// Hides the inherited Profile so callers get the default profile type without casting.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get { return ( (System.Web.Profile.DefaultProfile)(Context.Profile) ) ; }
        }

        protected new ASP.global_asax ApplicationInstance {
            get {
                return (ASP.global_asax) Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// These identifiers tell the base page which form, table, database and project this page
        /// is bound to.
        /// </summary>
        public override string FormID
        {
            get { return "35613";}
        }
        public override string TableName
        {
            get { return "TB_PARAMETRO";}
        }
        public override string DatabaseName
        {
            get {return "bradator_cafinpi";}
        }
        public override string PageName
        {
            get { return "GerarParcelaLancamentoPage.aspx"; }
        }
        public override string ProjectID
        {
            get { return "25BD3B22";}
        }
        public override string TableParameters
        {
            get { return "true";}
        }

        /// <summary>
        /// PageInsert returning true makes the checks against !PageInsert in OnInit and ClearFields
        /// always take their insert-mode branch.
        /// </summary>
        public override bool PageInsert
        {
            get { return true; }
        }

        /// <summary>
        /// Edit, insert and delete rights are decided by the base class validation methods rather
        /// than fixed here.
        /// </summary>
        public override bool CanEdit
        {
            get { return UpdateValidation(); }
        }

        public override bool CanInsert
        {
            get { return InsertValidation(); }
        }

        public override bool CanDelete
        {
            get { return DeleteValidation(); }
        }

        public override bool CanView
        {
            get { return true; }
        }

        public override bool OpenInEditMode
        {
            get { return true; }
        }
        #endregion

        #region Inialization

        /// <summary>
        /// Must run before any member that touches PageProvider, since every provider lookup on
        /// this page goes through it.
        /// </summary>
        public override void CreateProvider()
        {
            PageProvider = new PrvParcelaLancamentoPageProvider(this);
        }

        void InitializePageContent()
        {
        }
        #endregion

        #region Initialize/Clear/Show

        /// <summary>
        /// AjaxPanel is assigned before the postback script is queued onto it. The script reruns
        /// InitializeClient 100 ms after each AJAX response, so client setup is restored.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            AjaxPanel = MainAjaxPanel;
            if (IsPostBack)
            {
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }

            // A request with no referring page is sent to the start page. The return keeps the
            // rest of the initialization, including base.OnInit, from running for it.
            if (HttpContext.Current.Request.UrlReferrer == null)
            {
                HttpContext.Current.Response.Redirect(Utility.StartPageName);
                return;
            }

            ErrorLabel = labError;
            // Because PageInsert is true, this call is not reached.
            if (!PageInsert)
                DisableEnableContros(false);

            base.OnInit(e);
        }

        /// <summary>
        /// Only the category auxiliary provider, when queried by its primary key index, gets a
        /// parameter here. CAT_ID is set from CBCatIDField, so the category record follows the
        /// ComboBox4 selection captured by the latest InitializeAlias. Any failure is swallowed,
        /// and other providers keep their own parameters.
        /// </summary>
        public override void SetParametersValues( GeneralDataProvider Provider)
        {
            try
            {
                if (Provider == PageProvider.AUX_TB_CATEGORIAProvider && Provider.IndexName == "PK_TB_CATEGORIA")
                {
                    Provider.Parameters["CAT_ID"].Parameter.SetValue(CBCatIDField);
                    return;
                }
            }
            catch {}
        }

        /// <summary>
        /// Whatever the page state, this only refreshes the alias snapshot from the current
        /// controls and the given item.
        /// </summary>
        public override void UpdateItemFromControl( GeneralDataProviderItem Item)
        {
            if (PageState != FormStateEnum.Normal && IsPostBack)
            {
            }
            InitializeAlias(Item);
        }

        /// <summary>
        /// Starts from a fresh provider item. In Normal state it swaps that for the stored record
        /// at PageNumber instead.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            var Item = PageProvider.GetDataProviderItem(DataProvider);
            if (PageState == FormStateEnum.Normal)
            {
                Item =  PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.CurrentPosition);
            }
            if (EnableValidation)
            {
                // Aliases are captured first so that FillAuxiliarTables and Validate see the
                // current control values. Auxiliary tables are filled only in Insert state.
                InitializeAlias(Item);
                if (PageState == FormStateEnum.Insert)
                {
                    FillAuxiliarTables();
                }
                PageProvider.Validate(Item);
            }
             // Validation errors on a non-null item are merged into PageErrors, so they show
             // together with page-level errors.
             if (Item != null) PageErrors.Add(Item.Errors);           
            return Item;
        }

        public override void DefineMask()
        {
        }

        /// <summary>
        /// Pressing Enter moves focus through these controls in the listed order, from description
        /// to value.
        /// </summary>
        public override void DefineStartScripts()
        {
			Utility.SetControlTabOnEnter(RadTextBox1);
			Utility.SetControlTabOnEnter(DatePicker1);
			Utility.SetControlTabOnEnter(ComboBox1);
			Utility.SetControlTabOnEnter(ComboBox2);
			Utility.SetControlTabOnEnter(ComboBox5);
			Utility.SetControlTabOnEnter(ComboBox4);
			Utility.SetControlTabOnEnter(ComboBox3);
			Utility.SetControlTabOnEnter(RadTextBox2);
			Utility.SetControlTabOnEnter(RadTextBox3);
        }

        public override void DisableEnableContros(bool Action)
        {
        }

        /// <summary>
        /// Because PageInsert is true, the else branch always runs and controls are enabled.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
        	if (ShouldClearFields)
        	{
			}

            if (!PageInsert && PageState == FormStateEnum.Normal)
                DisableEnableContros(false);
            else
                DisableEnableContros(true);
        }

        /// <summary>
        /// The first due date starts empty. InitializeAlias then yields a null DataLancField until
        /// the user picks a date.
        /// </summary>
        public override void ShowInitialValues()
        {
		    DatePicker1.SelectedDate = null;
        }


        public override void PageEdit()
        {
            base.PageEdit();
        }

        /// <summary>
        /// Escapes angle brackets so each label's text is shown literally instead of being parsed
        /// as HTML; for example "a&lt;b" becomes "a&amp;lt;b".
        /// </summary>
        public override void ShowFormulas()
        {
            Label26.Text = Label26.Text.Replace("<", "&lt;");
            Label26.Text = Label26.Text.Replace(">", "&gt;");
            Label30.Text = Label30.Text.Replace("<", "&lt;");
            Label30.Text = Label30.Text.Replace(">", "&gt;");
            Label31.Text = Label31.Text.Replace("<", "&lt;");
            Label31.Text = Label31.Text.Replace(">", "&gt;");
            Label32.Text = Label32.Text.Replace("<", "&lt;");
            Label32.Text = Label32.Text.Replace(">", "&gt;");
            Label27.Text = Label27.Text.Replace("<", "&lt;");
            Label27.Text = Label27.Text.Replace(">", "&gt;");
            Label28.Text = Label28.Text.Replace("<", "&lt;");
            Label28.Text = Label28.Text.Replace(">", "&gt;");
            Label29.Text = Label29.Text.Replace("<", "&lt;");
            Label29.Text = Label29.Text.Replace(">", "&gt;");
            Label35.Text = Label35.Text.Replace("<", "&lt;");
            Label35.Text = Label35.Text.Replace(">", "&gt;");
            Label34.Text = Label34.Text.Replace("<", "&lt;");
            Label34.Text = Label34.Text.Replace(">", "&gt;");
            Label33.Text = Label33.Text.Replace("<", "&lt;");
            Label33.Text = Label33.Text.Replace(">", "&gt;");
        }
        /// <summary>
        /// Masks are applied to the text inputs and the date picker before the base class fills the
        /// content from the item.
        /// </summary>
        public override void DefinePageContent( GeneralDataProviderItem Item)
        {
            ApplyMasks(RadTextBox1);
            ApplyMasks(DatePicker1);
            ApplyMasks(RadTextBox2);
            ApplyMasks(RadTextBox3);
            InitializePageContent();
            base.DefinePageContent(Item);
        }

        /// <summary>
        /// Only when the combo has not loaded any items and a value is given does this look up that
        /// value's item and show its text and value. It also sets AllowFilter to False, the same
        /// key the items-requested handlers read from their request context. In every other case,
        /// including a value that isn't found, the combo is cleared.
        /// </summary>
        private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider,string Value)
        {
            if (Combo.Items.Count == 0 && !String.IsNullOrEmpty(Value))
            {
                GeneralDataProviderItem Item = PageProvider.GetComboItem(Provider, Value);
                if (Item != null)
                {
                    Combo.Text = PageProvider.GetItemText(Provider, Item);
                    Combo.SelectedValue = PageProvider.GetItemValue(Provider, Item).ToString();
                    Combo.Attributes.Add("AllowFilter", "False");
                    return;
                }
            }
            Combo.Text = null;
            Combo.SelectedValue = null;
        }


        #endregion

        #region Detail Grids Handlers/Buttons Events
        #endregion

        /// <summary>
        /// The dictionary is replaced on each call, so the Add calls below never meet a key left
        /// from a previous run, which would make Dictionary.Add throw.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();

            try
            {
                TxtDescField = RadTextBox1.Text;
            }
            catch
            {
                TxtDescField = "";
            }

            try
            {
                // With no date selected, SelectedDate.Value throws, and the catch turns that into
                // a null DataLancField.
                DataLancField = DatePicker1.SelectedDate.Value;
            }
            catch
            {
                DataLancField = null;
            }

            try
            {
                CBTipoField = ComboBox1.SelectedValue;
            }
            catch
            {
                CBTipoField = "";
            }

            try
            {
                CBCC_IDField = ComboBox2.SelectedValue;
            }
            catch
            {
                CBCC_IDField = "";
            }

            try
            {
                CBGC_IDField = ComboBox5.SelectedValue;
            }
            catch
            {
                CBGC_IDField = "";
            }

            try
            {
                CBCatIDField = ComboBox4.SelectedValue;
            }
            catch
            {
                CBCatIDField = "";
            }

            try
            {
                CBContaField = ComboBox3.SelectedValue;
            }
            catch
            {
                CBContaField = "";
            }

            try
            {
                // A count typed as "12" gives 12; empty or non-numeric text such as "abc" makes
                // Parse throw, leaving 0.
                TXTParcelasField = Int32.Parse(RadTextBox2.Text);
            }
            catch
            {
                TXTParcelasField = 0;
            }

            try
            {
                // Parsed with the current culture, so under a culture that uses commas for
                // decimals "1.234,56" reads as 1234.56, while text that doesn't parse gives 0.
                TxtValorField = Double.Parse(RadTextBox3.Text, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch
            {
                TxtValorField = 0;
            }

            try
            {
                if (Item != null) {
                    // Reads the parameter value as formatted text and parses it back with the
                    // current culture, so the format and the parser must use the same culture.
                    PAR_CAT_TRANSFField = Int64.Parse(Item["PAR_CAT_TRANSF"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    PAR_CAT_TRANSFField = 0;
                }
            }
            catch
            {
                PAR_CAT_TRANSFField = 0;
            }

            try
            {
                if (Item != null) {
                    CC_SAIDA_CONTRIBUICAOMMField = Int64.Parse(Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CC_SAIDA_CONTRIBUICAOMMField = 0;
                }
            }
            catch
            {
                CC_SAIDA_CONTRIBUICAOMMField = 0;
            }

            try
            {
                if (Item != null) {
                    PAR_CENTROCUSTOField = Int64.Parse(Item["PAR_CENTROCUSTO"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    PAR_CENTROCUSTOField = 0;
                }
            }
            catch
            {
                PAR_CENTROCUSTOField = 0;
            }

            try
            {
                if (Item != null) {
                    PERC_REPASSE_AMField = Double.Parse(Item["PERC_REPASSE_AM"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    PERC_REPASSE_AMField = 0;
                }
            }
            catch
            {
                PERC_REPASSE_AMField = 0;
            }

            try
            {
                if (Item != null) {
                    PERC_REPASSE_NACIONALField = Double.Parse(Item["PERC_REPASSE_NACIONAL"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    PERC_REPASSE_NACIONALField = 0;
                }
            }
            catch
            {
                PERC_REPASSE_NACIONALField = 0;
            }

            try
            {
                if (Item != null) {
                    CAT_MISSOES_AMField = Int64.Parse(Item["CAT_MISSOES_AM"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CAT_MISSOES_AMField = 0;
                }
            }
            catch
            {
                CAT_MISSOES_AMField = 0;
            }

            try
            {
                if (Item != null) {
                    CAT_MISSOES_NACIONALField = Int64.Parse(Item["CAT_MISSOES_NACIONAL"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CAT_MISSOES_NACIONALField = 0;
                }
            }
            catch
            {
                CAT_MISSOES_NACIONALField = 0;
            }

            // The keys are the field names as strings. Code that reads AliasVariables must use
            // these exact names.
            PageProvider.AliasVariables.Add("TxtDescField", TxtDescField);
            PageProvider.AliasVariables.Add("DataLancField", DataLancField);
            PageProvider.AliasVariables.Add("CBTipoField", CBTipoField);
            PageProvider.AliasVariables.Add("CBCC_IDField", CBCC_IDField);
            PageProvider.AliasVariables.Add("CBGC_IDField", CBGC_IDField);
            PageProvider.AliasVariables.Add("CBCatIDField", CBCatIDField);
            PageProvider.AliasVariables.Add("CBContaField", CBContaField);
            PageProvider.AliasVariables.Add("TXTParcelasField", TXTParcelasField);
            PageProvider.AliasVariables.Add("TxtValorField", TxtValorField);
            PageProvider.AliasVariables.Add("PAR_CAT_TRANSFField", PAR_CAT_TRANSFField);
            PageProvider.AliasVariables.Add("CC_SAIDA_CONTRIBUICAOMMField", CC_SAIDA_CONTRIBUICAOMMField);
            PageProvider.AliasVariables.Add("PAR_CENTROCUSTOField", PAR_CENTROCUSTOField);
            PageProvider.AliasVariables.Add("PERC_REPASSE_AMField", PERC_REPASSE_AMField);
            PageProvider.AliasVariables.Add("PERC_REPASSE_NACIONALField", PERC_REPASSE_NACIONALField);
            PageProvider.AliasVariables.Add("CAT_MISSOES_AMField", CAT_MISSOES_AMField);
            PageProvider.AliasVariables.Add("CAT_MISSOES_NACIONALField", CAT_MISSOES_NACIONALField);
            // Exposes the page itself, so code that reads the aliases can reach the controls and
            // state of the page.
            PageProvider.AliasVariables.Add("BasePage", this);
        }
        /// <summary>
        /// Builds a separate provider with its own alias dictionary and maps the page fields onto
        /// the process parameter names. The fields are not reread from the controls here, so they
        /// hold whatever the last InitializeAlias captured.
        /// </summary>
        protected void ___Button24_OnClick(object sender, EventArgs e)
        {
            try
            {
                Processo_GerarProcessProvider Prov = new Processo_GerarProcessProvider(this);
                Prov.AliasVariables = new Dictionary<string, object>();
                Prov.AliasVariables.Clear();

                Prov.AliasVariables.Add("ParamDataPrimeiroVenc", DataLancField);
                Prov.AliasVariables.Add("ParamQuantidade", TXTParcelasField);
                Prov.AliasVariables.Add("ParamDescrica", TxtDescField);
                // The holder and roll-member parameters are passed empty, and the offerer type is
                // fixed at "0", so the generated entries carry no member link.
                Prov.AliasVariables.Add("ParamCorrentista", "");
                Prov.AliasVariables.Add("ParamCategoria", CBCatIDField);
                Prov.AliasVariables.Add("ParamTipo", CBTipoField);
                Prov.AliasVariables.Add("ParamConta", CBContaField);
                Prov.AliasVariables.Add("ParamValor", TxtValorField);
                Prov.AliasVariables.Add("ParamCC", CBCC_IDField);
                Prov.AliasVariables.Add("ParamRolMembro", "");
                Prov.AliasVariables.Add("ParamTipoOFertante", "0");
                Prov.AliasVariables.Add("ParamCG_ID", CBGC_IDField);
                // The category name comes from the category provider's current item, which
                // SetParametersValues keyed to CBCatIDField. If that item can't be read, the
                // exception goes to the catch below.
                Prov.AliasVariables.Add("ParamCatNome", Convert.ToString(PageProvider.AUX_TB_CATEGORIAProvider.Item["CAT_NOME"].GetValue()));
                Prov.ExecutePreDefinedProcess();
            }
            catch (Exception ex)
            {
                PageErrors.Add("Error", ex.Message);
                ShowErrors();
            }
        }

        /// <summary>
        /// Every server command is passed straight to the local command handling.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        /// <summary>
        /// Maps provider names to their typed item classes. Names not listed here get the base
        /// class item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider.Name == "GerarParcelaLancamento")
            {
                return new bradator_cafinpi_TB_PARAMETROItem("bradator_cafinpi");
            }

            if (Provider.Name == "GerarParcelaLancamento")
            {
                return new bradator_cafinpi_TB_PARAMETROItem("bradator_cafinpi");
            }

            if (Provider.Name == "AUX_TB_LANCAMENTO")
            {
                return new bradator_cafinpi_TB_LANCAMENTOItem("bradator_cafinpi");
            }

            return base.GetDataProviderItem(Provider);
        }
        /// <summary>
        /// AllowFilter defaults to false when the request context has no such key. FillCombo loads
        /// the next block of items after the NumberOfItems already present, filtered by the typed
        /// text. Its result is assigned to EndOfItems, which tells the combo whether more items
        /// remain.
        /// </summary>
        protected void ___ComboBox1_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            var filter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (filter.Value != null)
                allowFilter = Convert.ToBoolean(filter.Value);

            // ComboBox1 is filled from ComboBox1Items, while the other combos are filled from data
            // providers.
            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox1Items, sender as RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        protected void ___ComboBox2_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            var filter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (filter.Value != null)
                allowFilter = Convert.ToBoolean(filter.Value);

            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox2Provider, sender as RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        protected void ___ComboBox5_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            var filter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (filter.Value != null)
                allowFilter = Convert.ToBoolean(filter.Value);

            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox5Provider, sender as RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        protected void ___ComboBox4_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            var filter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (filter.Value != null)
                allowFilter = Convert.ToBoolean(filter.Value);

            // ComboBox4 also receives extra client-side field filters. The as cast leaves
            // AddlFilters null when the context value is not that dictionary type.
            Dictionary<string, object> AddlFilters = e.Context["ClientFields"] as Dictionary<string, object>;

            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox4Provider, sender as RadComboBox, e.NumberOfItems, e.Text, allowFilter, AddlFilters);
        }
        /// <summary>
        /// Fills ComboBox3 from its provider the same way, with no extra filters.
        /// </summary>
        protected void ___ComboBox3_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            var filter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (filter.Value != null)
                allowFilter = Convert.ToBoolean(filter.Value);

            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox3Provider, sender as RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
    }
}
