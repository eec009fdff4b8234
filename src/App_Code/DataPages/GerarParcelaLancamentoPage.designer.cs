using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
    // The controls of GerarParcelaLancamentoPage.aspx.
    public partial class GerarParcelaLancamentoPage
    {
        protected RadAjaxPanel MainAjaxPanel;
        protected Label labError;
        protected RadLabel Label26, Label27, Label28, Label29, Label30, Label31, Label32, Label33, Label34, Label35;
        protected RadTextBox RadTextBox1, RadTextBox2, RadTextBox3;
        protected RadDatePicker DatePicker1;
        protected RadComboBox ComboBox1, ComboBox2, ComboBox3, ComboBox4, ComboBox5;
        protected RadButton Button24;
    }
}
