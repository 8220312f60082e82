/*
 * Returns, for a Revit document, the element list that CollectorUtils.GetElementsOfCategoryClass
 * gives for a System.Type fixed at construction; the provider keeps no results, so each Provide
 * call queries again.
 */
using Autodesk.Revit.DB;
using SydeBex.Common.ValueProviders.Interfaces;
using System;
using System.Collections.Generic;
using SydeBex.ElementUtils;

namespace SydeBex.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private Type _type;

        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }

        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
