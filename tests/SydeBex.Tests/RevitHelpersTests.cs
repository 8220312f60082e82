/*
 * Tests four Revit helpers: a line comparer used with Distinct, a provider that returns a
 * document's elements of one class, a grouping manager that filters family instances by space and
 * GroupID parameter, and a failure preprocessor that picks between continuing and rolling back.
 * Each test builds its own document and elements. The only shared state is Console.Out, which the
 * last test redirects and then restores.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using SydeBex.Common.ValueProviders.Implementations.ElementValues;
using SydeBex.Geometry;
using SydeBex.Revit.Extentions.Forms;
using SydeBex.Revit.Extentions.InsertElements.VirtualGrid;
using Xunit;

namespace SydeBex.Tests
{
    public class RevitHelpersTests
    {
        [Fact]
        public void LineComparer_TreatsEqualAndReversedLinesAsOne()
        {
            // The reversed line b-a shares both end points with a-b, while a-c differs in its end
            // point.
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 2, 3), c = new XYZ(0, 1, 0);
            var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(a, b), Line.CreateBound(b, a), Line.CreateBound(a, c) };

            // Distinct keeps the first of each equal group in input order. That means lines[1] (an
            // exact copy) and lines[2] (the reversal) are dropped, leaving lines[0] and lines[3].
            var distinct = lines.Distinct(new LineComparer()).ToList();

            Assert.Equal(new[] { lines[0], lines[3] }, distinct);
        }

        [Fact]
        public void ElementsProviderOfType_GivesOnlyThatClassAsTheDocumentStandsNow()
        {
            // Constructing an element with doc is what places it in that document, so the provider
            // can find it.
            var doc = new Document();
            var first = new ViewDrafting(doc);
            new View(doc);
            new FamilyInstance(doc);
            var provider = new ElementsProviderOfType(typeof(ViewDrafting));

            // The plain View and the FamilyInstance are left out, so only the asked class is
            // returned.
            Assert.Equal(new Element[] { first }, provider.Provide(doc));

            var second = new ViewDrafting(doc);
            // The second call also sees the element added after the first call, so each Provide
            // reads the document anew.
            Assert.Equal(new Element[] { first, second }, provider.Provide(doc));
        }

        [Fact]
        public void VirtualGridGroupingManager_GivesTheInstancesOfThatSpaceAndGroup()
        {
            var doc = new Document();
            var space = new Space(doc);
            var otherSpace = new Space(doc);
            var wanted = Instance(doc, space, "A");
            Instance(doc, space, "B");
            Instance(doc, otherSpace, "A");
            Instance(doc, space, null);
            // Of all these, only wanted matches both space and group "A". The others differ by
            // group, by space, have a null GroupID, or have no GroupID parameter at all.
            new FamilyInstance(doc) { Space = space };

            var manager = new VirtualGridGroupingManager();

            Assert.Equal(new[] { wanted }, manager.GetGroupElementsVG(space, "A"));
            // An unknown group gives an empty sequence, not null.
            Assert.Empty(manager.GetGroupElementsVG(space, "C"));
        }

        [Fact]
        public void CantReplaceWarningSwallower_RollsBackOrContinues()
        {
            var swallower = new CantReplaceWarningSwallower();
            var other = new FailureDefinitionId(Guid.NewGuid());
            var cannotMakeType = BuiltInFailures.FamilyFailures.CannotMakeTypeCB;
            var triedThrice = new FailureMessageAccessor(other, FailureResolutionType.Default, FailureResolutionType.MoveElements, FailureResolutionType.DeleteElements);
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured so the test can check when the swallower writes its
            // message.
            Console.SetOut(output);
            try
            {
                // An empty accessor, and a failure offering only the Default resolution, both lead
                // to Continue.
                Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(new FailuresAccessor()));
                Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(
                    new FailuresAccessor(new FailureMessageAccessor(other, FailureResolutionType.Default))));
                Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(
                    new FailuresAccessor(new FailureMessageAccessor(other), new FailureMessageAccessor(new FailureDefinitionId(cannotMakeType.Guid)))));
                Assert.Equal("", output.ToString());

                // A failure listing Default, MoveElements and DeleteElements also rolls back, and
                // this is the one case that prints the message.
                Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(new FailuresAccessor(triedThrice)));
                Assert.Contains("Cannot resolve failures", output.ToString());
            }
            finally
            {
                // Restored in finally so later output is not captured, even when an assertion
                // fails.
                Console.SetOut(console);
            }
        }

        /// <summary>
        /// Builds an instance in the given space with a GroupID parameter set to groupId, which may
        /// be null.
        /// </summary>
        private static FamilyInstance Instance(Document doc, Space space, string groupId)
        {
            var instance = new FamilyInstance(doc) { Space = space };
            new Parameter(instance, "GroupID").Set(groupId);
            return instance;
        }
    }
}
