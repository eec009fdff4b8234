// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), written from what the pages call.
// No client side: the combos fill on the server, the ajax panel's scripts run after a full postback.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web
{
    // The pages import this namespace and use none of its types: this one makes the import resolve.
    public static class Namespace { }
}

namespace Telerik.Web.UI
{
    public class RadStyleSheetManager : Control { }
    public class RadCodeBlock : PlaceHolder { }
    public class RadAjaxLoadingPanel : Panel { }
    public class RadLabel : Label { }
    public class RadTextBox : TextBox { }
    public class RadButton : Button { }

    // A date input; the browser posts it as yyyy-MM-dd.
    public class RadDatePicker : WebControl, IPostBackDataHandler
    {
        public RadDatePicker() : base(HtmlTextWriterTag.Input) { }

        public DateTime? SelectedDate { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter Writer)
        {
            Writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            Writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (SelectedDate.HasValue)
                Writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedDate.Value.ToString("yyyy-MM-dd"));
            base.AddAttributesToRender(Writer);
        }

        public bool LoadPostData(string Key, NameValueCollection Values)
        {
            DateTime Data;
            SelectedDate = DateTime.TryParse(Values[Key], CultureInfo.InvariantCulture, DateTimeStyles.None, out Data) ? Data : (DateTime?)null;
            // Returning false means no change event is raised. Telerik's picker raises
            // SelectedDateChanged when the posted date differs.
            return false;
        }

        public void RaisePostDataChangedEvent() { }
    }

    // Its scripts run in the browser once the page that holds the panel has loaded.
    public class RadAjaxPanel : Panel
    {
        public readonly List<string> ResponseScripts = new List<string>();

        protected override void Render(HtmlTextWriter Writer)
        {
            base.Render(Writer);
            if (ResponseScripts.Count > 0)
                Writer.Write("<script>" + String.Join("\n", ResponseScripts) + "</script>");
        }
    }

    public class RadComboBoxItem
    {
        public RadComboBoxItem(string Text, string Value) { this.Text = Text; this.Value = Value; }
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class RadComboBoxItemsRequestedEventArgs : EventArgs
    {
        public IDictionary<string, object> Context { get; set; }
        public int NumberOfItems { get; set; }
        public string Text { get; set; }
        public bool EndOfItems { get; set; }
    }

    // A select list; ItemsRequested fills it before it renders, on every request.
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        public RadComboBox() : base(HtmlTextWriterTag.Select) { }

        public readonly List<RadComboBoxItem> Items = new List<RadComboBoxItem>();
        public string Text { get; set; }
        public string SelectedValue { get; set; }
        public event EventHandler<RadComboBoxItemsRequestedEventArgs> ItemsRequested;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // This fires at pre-render on any request while the list is empty. In Telerik,
            // ItemsRequested is raised by the combo's load-on-demand requests from the browser.
            if (Items.Count == 0 && ItemsRequested != null)
                ItemsRequested(this, new RadComboBoxItemsRequestedEventArgs
                {
                    Context = new Dictionary<string, object> { { "AllowFilter", Attributes["AllowFilter"] }, { "ClientFields", new Dictionary<string, object>() } },
                    Text = ""
                });
        }

        protected override void AddAttributesToRender(HtmlTextWriter Writer)
        {
            Writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(Writer);
        }

        protected override void RenderContents(HtmlTextWriter Writer)
        {
            Writer.Write("<option value=\"\"></option>");
            foreach (RadComboBoxItem Item in Items)
            {
                Writer.AddAttribute(HtmlTextWriterAttribute.Value, Item.Value);
                if (Item.Value == SelectedValue)
                    Writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                Writer.RenderBeginTag(HtmlTextWriterTag.Option);
                Writer.WriteEncodedText(Item.Text);
                Writer.RenderEndTag();
            }
        }

        public bool LoadPostData(string Key, NameValueCollection Values)
        {
            SelectedValue = Values[Key];
            return false;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
