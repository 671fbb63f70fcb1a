using System;
using System.ComponentModel;

namespace ObveVex.Revit.FramingExtensions4D.Forms
{
    /// <summary>Class, which describes the general view model of tree tabs providers</summary>
    public class TreeNodeInfoVM
    {
        /// <summary>Preview Image Resource (IMAGE PATH)</summary>
        private string _previewResourceImage;

        /// <summary>Preview Image Resource (IMAGE PATH)</summary>
        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        /// <summary>Boolean is Visible</summary>
        private Boolean _isVisible = true;

        /// <summary>Boolean is Visible</summary>
        public Boolean IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
        /// <summary>Display Name</summary>
        private string _displayName;

        /// <summary>Display Name</summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>Image Resource (IMAGE PATH)</summary>
        private string _resourceImage;

        /// <summary>Image Resource (IMAGE PATH)</summary>
        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }



        /// <summary>Tag of provider, by which it can be determinated to what functionality</summary>
        public string TAG = "";

        /// <summary>Constructor with input parameters</summary>
        public TreeNodeInfoVM(string name, string imageResource,string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }
}
