/*
 * Declares the single operation that turns a parsed element plus its cut info into a list of cut
 * objects; IChainedCutParser holds one of these.
 */
using System.Collections.Generic;
using SydeBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SydeBex.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using SydeBex.GeometryAnalyzer.ValueObjects;
using SydeBex.Geometry;
using SydeBex.GeometryAnalyzer.Models;

namespace SydeBex.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
