using System;
using System.Collections.Generic;
using System.Linq;
using PROJETO.DataPages;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    // Base of the page providers: the page's main table, its auxiliary tables and its combos.
    public class GeneralPageProvider
    {
        protected readonly IGeneralDataProvider BasePage;
        public Dictionary<string, object> AliasVariables;
        public GeneralDataProvider DataProvider;
        public readonly List<GeneralDataProvider> AuxiliarProviders = new List<GeneralDataProvider>();

        /// <summary>
        /// Registers itself as the page's current provider only when BasePage is a GeneralDataPage;
        /// other owners are left untouched.
        /// </summary>
        public GeneralPageProvider(IGeneralDataProvider BasePage)
        {
            this.BasePage = BasePage;
            var Page = BasePage as GeneralDataPage;
            if (Page != null)
                Page.CurrentPageProvider = this;
        }

        /// <summary>
        /// Always this same provider, so MainProvider.DataProvider is this DataProvider.
        /// </summary>
        public GeneralPageProvider MainProvider
        {
            get { return this; }
        }

        public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return BasePage.GetDataProviderItem(Provider);
        }

        // The tables of these pages declare no rules to check.
        public void Validate(GeneralDataProviderItem Item)
        {
        }

        /// <summary>
        /// First row whose ValueField equals Value, or null when none matches.
        /// </summary>
        public GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            return Provider.SelectItems(new Dictionary<string, object> { { Provider.ValueField, Value } }).FirstOrDefault();
        }

        public string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return Item[Provider.TextField].GetFormattedValue();
        }

        public object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return Item[Provider.ValueField].GetValue();
        }

        /// <summary>
        /// A null AddlFilters means an empty filter. Values go through Convert.ToString, so a null
        /// value becomes an empty string.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter, Dictionary<string, object> AddlFilters = null)
        {
            var Itens = Provider.SelectItems(AddlFilters ?? new Dictionary<string, object>())
                .Select(i => new RadComboBoxItem(GetItemText(Provider, i), Convert.ToString(GetItemValue(Provider, i))));
            return FillCombo(Itens.ToList(), Combo, NumberOfItems, Text, AllowFilter);
        }

        // Adds the items after the first NumberOfItems (those starting with Text, when filtered); all are there at once.
        public bool FillCombo(List<RadComboBoxItem> Items, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            // The text filter applies before Skip. With ten matching items and NumberOfItems 4,
            // the last six are added. A null Text filters as "", which every text starts with.
            // Always returns true, because nothing is left to load.
            Combo.Items.AddRange(Items.Where(i => !AllowFilter || i.Text.StartsWith(Text ?? "", StringComparison.CurrentCultureIgnoreCase)).Skip(NumberOfItems));
            return true;
        }
    }
}
