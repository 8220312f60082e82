// The view selection of the Excel-to-Revit import, wired as an add-in would wire it, on the
// Revit stand-in's in-memory document.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Prism.Events;
using SydeBex.Common.ValueProviders.Implementations.ElementValues;
using SydeBex.Common.ValueProviders.Interfaces;
using SydeBex.ElementExtentions;
using SydeBex.Revit.Excel2R.Models;
using SydeBex.Revit.Excel2R.Persistance;
using SydeBex.Revit.Excel2R.UI.ViewModel.Create;
using SydeBex.Utilities.AppDomainUtils;

namespace SydeBex.Example
{
    /// <summary>
    /// Wraps a delegate so that lambdas can be passed wherever the view model asks for an
    /// IValueProvider.
    /// </summary>
    internal class Provider<TIn, TOut> : IValueProvider<TIn, TOut>
    {
        private readonly Func<TIn, TOut> _provide;

        public Provider(Func<TIn, TOut> provide)
        {
            _provide = provide;
        }

        public TOut Provide(TIn input) => _provide(input);
    }

    internal static class Program
    {
        private static void Main()
        {
            var doc = new Document();
            // Each view is keyed by its own object, and WithSettings looks views up here, so every
            // view it is given must have an entry.
            var saved = new Dictionary<Element, SettingsData>
            {
                [new ViewDrafting(doc) { Name = "Door schedule", Scale = 50 }] = new SettingsData { ImportCellFillColoursFromExcel = true },
                [new ViewDrafting(doc) { Name = "Window schedule", Scale = 100 }] = new SettingsData(),
            };
            // The legend is a plain View, not a ViewDrafting, so the drafting collector skips it
            // and only the legend provider returns it.
            var legend = new View(doc) { Name = "Finishes legend", Scale = 20 };
            saved[legend] = new SettingsData();
            List<ViewAndSettings> WithSettings(IEnumerable<Element> views) =>
                views.Select(v => new ViewAndSettings { V = (View)v, Settings = saved[v] }).ToList();

            // The same collector serves as the view model's list of drafting views and, through
            // WithSettings, as the existing-drafting provider.
            var allDraftingViews = new ElementsProviderOfType(typeof(ViewDrafting));
            var docH = new DocumentContainer(doc);
            var events = new EventAggregator();
            // Both view models get the same aggregator, which is how the settings of the chosen
            // view reach fill's ImportCellFillColors.
            var fill = new FillColorImportViewModel(docH, events, null);
            // The last two providers make a fresh ViewDrafting for a new view and accept every
            // existing view passed to them.
            var select = new SelectRevitViewModel(docH, events, null, allDraftingViews,
                new Provider<Document, List<ViewAndSettings>>(d => WithSettings(allDraftingViews.Provide(d))),
                new Provider<Document, List<ViewAndSettings>>(d => WithSettings(new[] { legend })),
                new Provider<Document, View>(d => new ViewDrafting(d)),
                new Provider<ViewAndSettings, bool>(v => true));

            // Choosing the existing-drafting source publishes the chosen view's settings, so the
            // next line prints the fill flag those settings set.
            select.TableViewSource = ViewSource.ExistingDrafting;
            Console.WriteLine($"Source: {select.TableViewSource}, import cell fill colours: {fill.ImportCellFillColors}");
            // As the tests show for this view model, an existing view comes back with its scale
            // set to 1.
            ViewAndSettings chosen = select.Provide();
            Console.WriteLine($"Prepared view: {chosen.V.Name}, scale 1:{chosen.V.Scale}");

            // Round trip of the chosen view's settings; DeserializeXml returns object, hence the
            // cast on the next line.
            ApplicationData.SerializeXml(chosen.Settings, "Excel2RSettings.xml");
            var read = (SettingsData)ApplicationData.DeserializeXml(typeof(SettingsData), "Excel2RSettings.xml");
            Console.WriteLine($"Settings saved to {ApplicationData.GetFilePath("Excel2RSettings.xml")}");
            Console.WriteLine($"Read back: import cell fill colours = {read.ImportCellFillColoursFromExcel}");
        }
    }
}
