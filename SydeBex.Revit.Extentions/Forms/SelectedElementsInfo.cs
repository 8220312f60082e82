/*
 * Holds a mutable snapshot of one Revit element's placement data: its id, insertion point and host
 * element, plus optional facing and hand orientation vectors and a rotation value, each readable
 * and writable through a property.
 */
#region Namespaces
using Autodesk.Revit.DB;
#endregion

namespace SydeBex.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id; 
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; } 
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; } 
        }

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }


        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }


        /// <summary>
        /// Leaves both orientation vectors null and rotation at zero, so code reading those
        /// properties after this overload must set them first.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Argument order differs from field order: rotation comes before handOrientation, so
        /// swapping the last two arguments will not compile only because their types differ.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }
        
        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
