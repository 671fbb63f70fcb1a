/*
 * Holds a mutable snapshot of one element's id, insertion point, host, facing and hand orientation
 * vectors and rotation, each readable and replaceable through its property.
 */
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        /// <summary>
        /// Stored exactly as supplied, with no unit conversion or normalisation.
        /// </summary>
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
        /// The facing and hand orientation vectors stay null and Rotation stays 0 until assigned
        /// through their properties, so readers of objects built here must expect those defaults.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Facing comes before rotation and hand orientation comes last, so swapping the two XYZ
        /// arguments still compiles.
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
        /// <summary>
        /// 插入点
        /// </summary>
        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        /// <summary>
        /// 图元Id
        /// </summary>
        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
