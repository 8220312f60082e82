/*
 * Tests the Excel-to-Revit view selection: a SelectRevitViewModel and a FillColorImportViewModel
 * share one event aggregator over an in-memory document, with lambdas given as the value
 * providers, and two update dialog view models are checked to close with the expected answers.
 * xUnit builds a new instance of the class for each test, so each test starts with a fresh
 * document and an empty _cleaned list.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Prism.Events;
using SydeBex.Common.ValueProviders.Implementations.ElementValues;
using SydeBex.Common.ValueProviders.Interfaces;
using SydeBex.ElementExtentions;
using SydeBex.Revit.Excel2R.Models;
using SydeBex.Revit.Excel2R.Persistance;
using SydeBex.Revit.Excel2R.UI.ViewModel;
using SydeBex.Revit.Excel2R.UI.ViewModel.Create;
using Xunit;

namespace SydeBex.Tests
{
    public class Excel2RTests
    {
        private readonly Document _doc = new Document();
        private readonly ViewAndSettings _drafting;
        private readonly ViewAndSettings _legend;
        /// <summary>
        /// Records, in call order, each existing view passed to the last provider, which always
        /// answers true.
        /// </summary>
        private readonly List<ViewAndSettings> _cleaned = new List<ViewAndSettings>();
        private readonly FillColorImportViewModel _fill;
        private readonly SelectRevitViewModel _select;

        public Excel2RTests()
        {
            // The drafting view's saved settings turn fill colours on, while the legend's default
            // settings leave them off, so the fill flag shows which view's settings were last
            // published.
            _drafting = new ViewAndSettings { V = new ViewDrafting(_doc) { Scale = 50 }, Settings = new SettingsData { ImportCellFillColoursFromExcel = true } };
            _legend = new ViewAndSettings { V = new View(_doc) { Scale = 20 }, Settings = new SettingsData() };
            var docH = new DocumentContainer(_doc);
            var events = new EventAggregator();
            _fill = new FillColorImportViewModel(docH, events, null);
            // The events object passed to both view models is the only link between them, so every
            // check of _fill below runs through the published settings event.
            _select = new SelectRevitViewModel(docH, events, null,
                new ElementsProviderOfType(typeof(ViewDrafting)),
                new Provider<Document, List<ViewAndSettings>>(d => new List<ViewAndSettings> { _drafting }),
                new Provider<Document, List<ViewAndSettings>>(d => new List<ViewAndSettings> { _legend }),
                new Provider<Document, View>(d => new ViewDrafting(d)),
                new Provider<ViewAndSettings, bool>(v => { _cleaned.Add(v); return true; }));
        }

        [Fact]
        public void SwitchingTheSource_PublishesTheChosenViewsSettings()
        {
            // The legend view lives in the same document but is a plain View, so the ViewDrafting
            // provider returns only the drafting view.
            Assert.Equal(new Element[] { _drafting.V }, _select.AllDraftingViews);
            Assert.False(_fill.ImportCellFillColors);

            // Switching to existing drafting publishes that view's settings, turning the flag from
            // false to true.
            _select.TableViewSource = ViewSource.ExistingDrafting;
            Assert.True(_fill.ImportCellFillColors);

            _select.TableViewSource = ViewSource.ExistingLegend;
            Assert.False(_fill.ImportCellFillColors);

            // The new legend entry has null Settings, so after switching the flag is expected to
            // stay at true, the value the drafting view left.
            _select.TableViewSource = ViewSource.ExistingDrafting;
            _select.SelectedLegendView = new ViewAndSettings { V = _legend.V };
            _select.TableViewSource = ViewSource.ExistingLegend;
            Assert.True(_fill.ImportCellFillColors);
        }

        [Fact]
        public void Provide_PreparesTheViewOfTheChosenSource()
        {
            Assert.Equal("Enter a name for the new drafting view", _select.MessageEnterName);
            // With no source chosen yet (ViewSource values start at 1), Provide is expected to
            // give null.
            Assert.Null(_select.Provide());

            _select.TableViewSource = ViewSource.NewDrafting;
            _select.DraftingViewName = "Table (Excel)";
            ViewAndSettings created = _select.Provide();
            Assert.IsType<ViewDrafting>(created.V);
            Assert.Equal("Table (Excel)", created.V.Name);
            // A newly created view has no saved settings yet.
            Assert.Null(created.Settings);

            _select.TableViewSource = ViewSource.ExistingDrafting;
            Assert.Same(_drafting, _select.Provide());
            // An existing view comes back as the same object with its scale changed, here from 50
            // to 1.
            Assert.Equal(1, _drafting.V.Scale);

            _select.TableViewSource = ViewSource.ExistingLegend;
            Assert.Same(_legend, _select.Provide());
            Assert.Equal(1, _legend.V.Scale);
            // Only the two existing views went to the cleaning provider, drafting first; the newly
            // created view did not.
            Assert.Equal(new[] { _drafting, _legend }, _cleaned);
        }

        [Fact]
        public void UpdateDialogs_CloseWithTheirAnswer()
        {
            var results = new List<bool>();
            var ask = new SelectedViewsUpdateViewModel(new List<string> { "Table 1" });
            ask.Close += results.Add;
            // Ok is expected to close with true and leave Views unset, and Close to close with
            // false.
            ask.OkCommand.Execute(null);
            Assert.Null(ask.Views);
            ask.CloseCommand.Execute(null);

            var done = new ViewsUpdatedViewModel(new List<string> { "Table 1" });
            done.Close += results.Add;
            done.OkCommand.Execute(null);

            // Both dialogs report through their Close events into one list: true and false from
            // the first, true from the second.
            Assert.Equal(new[] { true, false, true }, results);
        }

        /// <summary>
        /// Wraps a lambda as an IValueProvider, so that each test can give the view model fixed
        /// lists and record calls.
        /// </summary>
        private class Provider<TIn, TOut> : IValueProvider<TIn, TOut>
        {
            private readonly Func<TIn, TOut> _provide;

            public Provider(Func<TIn, TOut> provide)
            {
                _provide = provide;
            }

            public TOut Provide(TIn input) => _provide(input);
        }
    }
}
