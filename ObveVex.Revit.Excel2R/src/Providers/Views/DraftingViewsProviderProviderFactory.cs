/*
 * Builds three providers that each pair Revit views with their stored settings, and all three use
 * the same pipeline. Elements of one Revit class are collected, narrowed by a filter and cast to
 * View, and then each view is paired with the settings data read from it. The factories differ
 * only in the starting element class and the filter. The drafting variants start from
 * ViewDrafting, while the legends variant starts from every View and keeps those that pass the
 * legend filter.
 */
using ObveVex.Common.Filtering.Interfaces;
using ObveVex.Common.Filtering.Implementations;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.Repository.Data.Factory.Interfaces;
using Autodesk.Revit.DB;
using ObveVex.BimCore.Services.ElementProviders;
using System.Collections.Generic;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Filters;
using ObveVex.Revit.Excel2R.Persistance;
using ObveVex.Revit.Excel2R.Providers.ViewsPersistance;

namespace ObveVex.Revit.Excel2R.Providers.Views
{
    public class DraftingViewsProviderProviderFactory : IFactory<IValueProvider<Document, List<ViewAndSettings>>>
    {
        public IValueProvider<Document, List<ViewAndSettings>> Construct()
        {
            IValueProvider<Element, SettingsData> dataProvider = new SettingsDataProvider();
            // The same dataProvider instance feeds both the filter and the returned provider, so
            // the check for settings and the later settings read go through one reader.
            IMultiCompositionFilter<Element> filter = new HasSettingsDataFilterFactory(dataProvider).Construct();
            return new ViewsAndSettingsProvider(new ElementProviderWithCast<View>(new ElementsProviderWithFiler(new ElementsProviderOfType(typeof(ViewDrafting)), filter)), dataProvider);
        }
    }

    public class AllDraftingViewsProviderProviderFactory : IFactory<IValueProvider<Document, List<ViewAndSettings>>>
    {
        public IValueProvider<Document, List<ViewAndSettings>> Construct()
        {
            IValueProvider<Element, SettingsData> dataProvider = new SettingsDataProvider();
            // This differs from the factory above only by passing EmptyFilter where that one
            // passes the settings-data filter.
            return new ViewsAndSettingsProvider(new ElementProviderWithCast<View>(new ElementsProviderWithFiler(new ElementsProviderOfType(typeof(ViewDrafting)), new EmptyFilter<Element>())), dataProvider);
        }
    }

    public class LegendsViewsProviderProviderFactory : IFactory<IValueProvider<Document, List<ViewAndSettings>>>
    {
        public IValueProvider<Document, List<ViewAndSettings>> Construct()
        {
            IValueProvider<Element, SettingsData> dataProvider = new SettingsDataProvider();
            IMultiCompositionFilter<Element> filter = new IsLegendViewFilterFactory().Construct();
            return new ViewsAndSettingsProvider(new ElementProviderWithCast<View>(new ElementsProviderWithFiler(new ElementsProviderOfType(typeof(View)), filter)), dataProvider);
        }
    }

}
