/*
 * A base for Web Forms pages that edit one table through a page provider. OnInit has the subclass
 * build the provider and choose the starting state. OnLoad passes the item that
 * LoadItemFromControl(true) returns to DefinePageContent. The page is also the
 * IGeneralDataProvider that its providers call back for parameter values and for new row items.
 * Errors gather in PageErrors until ShowErrors puts them on screen.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
    // Base of the generated data pages. The provider is made at init; on every request, before a
    // button's handler runs, the controls are read into the alias variables and the auxiliary tables
    // are loaded. The first request shows the initial values and formulas; a postback keeps the user's.
    public abstract class GeneralDataPage : Page, IGeneralDataProvider
    {
        /// <summary>
        /// DataProvider and FillAuxiliarTables read this without a null check, so they can run only
        /// after OnInit's call to CreateProvider has set it.
        /// </summary>
        public GeneralPageProvider CurrentPageProvider;
        public RadAjaxPanel AjaxPanel;
        /// <summary>
        /// Left null, ShowErrors falls back to a startup alert script.
        /// </summary>
        public Label ErrorLabel;
        public FormStateEnum PageState;
        public int PageNumber;
        /// <summary>
        /// ShowErrors shows only the messages of these pairs; their keys are dropped.
        /// </summary>
        public readonly GeneralErrors PageErrors = new GeneralErrors();

        public abstract string FormID { get; }
        public abstract string TableName { get; }
        public abstract string DatabaseName { get; }
        public abstract string PageName { get; }
        public abstract string ProjectID { get; }
        public abstract string TableParameters { get; }
        public abstract bool PageInsert { get; }
        public abstract bool CanEdit { get; }
        public abstract bool CanInsert { get; }
        public abstract bool CanDelete { get; }
        public abstract bool CanView { get; }
        public abstract bool OpenInEditMode { get; }

        public GeneralDataProvider DataProvider
        {
            get { return CurrentPageProvider.DataProvider; }
        }

        public abstract void CreateProvider();
        public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
        public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
        public abstract void DefineMask();
        public abstract void DefineStartScripts();
        public abstract void DisableEnableContros(bool Action);
        public abstract void ClearFields(bool ShouldClearFields);
        public abstract void ShowInitialValues();
        public abstract void ShowFormulas();
        public abstract void InitializeAlias(GeneralDataProviderItem Item);
        public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            CreateProvider();
            // PageState is a plain field that is recomputed on each request. An Edit set by
            // PageEdit therefore lasts only until the end of the current request.
            PageState = PageInsert ? FormStateEnum.Insert : FormStateEnum.Normal;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                ShowInitialValues();
                ShowFormulas();
            }
            // This runs after base.OnLoad and, on a first request, after the initial values are
            // shown, so the item read from the controls already holds those values.
            DefinePageContent(LoadItemFromControl(true));
        }

        public virtual void DefinePageContent(GeneralDataProviderItem Item)
        {
            DefineMask();
            DefineStartScripts();
        }

        public virtual void PageEdit()
        {
            PageState = FormStateEnum.Edit;
        }

        public virtual void SetParametersValues(GeneralDataProvider Provider)
        {
        }

        /// <summary>
        /// The base item has no fields. SelectItems adds fields as it reads them, but the Gerar
        /// process writes columns through the indexer, which throws KeyNotFoundException on this
        /// item. A page that runs that process must return an item that already declares those
        /// columns.
        /// </summary>
        public virtual GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return new GeneralDataProviderItem();
        }

        public void FillAuxiliarTables()
        {
            foreach (GeneralDataProvider Provider in CurrentPageProvider.AuxiliarProviders)
            {
                SetParametersValues(Provider);
                // The parameters are set first, because SelectItem filters on their current
                // values. An index parameter left null is sent as DBNull in a clause such as
                // CAT_ID = @p0. An = comparison with NULL is never true in SQL, so no row matches
                // and Item becomes null.
                Provider.Item = Provider.SelectItem(0, FormPositioningEnum.CurrentPosition);
            }
        }

        // In the page's error label; a page without one shows them in an alert.
        public void ShowErrors()
        {
            var Mensagens = PageErrors.Select(e => e.Value);
            if (ErrorLabel != null)
                ErrorLabel.Text = String.Join("<br />", Mensagens.Select(HttpUtility.HtmlEncode));
            else
                ClientScript.RegisterStartupScript(GetType(), "ShowErrors", "<script>alert('" + HttpUtility.JavaScriptStringEncode(String.Join("\n", Mensagens)) + "');</script>");
        }

        // DefineMask defines no mask on these pages.
        public void ApplyMasks(WebControl Control)
        {
        }

        public bool UpdateValidation()
        {
            return true;
        }

        public bool InsertValidation()
        {
            return true;
        }

        public bool DeleteValidation()
        {
            return true;
        }

        // These pages send no local command.
        public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
        }
    }
}
