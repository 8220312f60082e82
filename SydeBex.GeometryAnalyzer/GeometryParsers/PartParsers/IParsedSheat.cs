/*
 * Extends IParsedElement with a vector profile contour, frame-based corner points and a settable
 * list of cuts.
 */
using System.Collections.Generic;
using SydeBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SydeBex.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using SydeBex.GeometryAnalyzer.Models;
using SydeBex.GeometryAnalyzer.ValueObjects;

namespace SydeBex.GeometryAnalyzer.GeometryParsers.PartParsers
{

    public interface IParsedSheat : IParsedElement
    {
        ProfileByVectors ProfileContour { get; set; }

        BoundaryPointsByFrame CornerPoints { get; set; }
        
        /// <summary>
        /// Holds ICut values of the kind that cut parsers return.
        /// </summary>
        List<ICut> Cuts { get; set; }
    }
}
