/*
 * Declares a linked cut-parser node that pairs a test on element and cut info with a parser and a
 * successor node.
 */
using System;
using System.Collections.Generic;
using SydeBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SydeBex.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

using SydeBex.GeometryAnalyzer.Models;

namespace SydeBex.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface IChainedCutParser
    {
        Func<IParsedElement, CutInfo, bool> Predicate { get; set; }
        IChainedCutParser Next { get; set; }
        ICutParser CutParser { get; set; }
        /// <summary>
        /// Matches the ICutParser.Calculate signature.
        /// </summary>
        List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo);
    }
}
