/*
 * Wraps a single SizeConverterModel for binding. The constructor stores the model through
 * SetProperty, and the class adds no commands or logic of its own.
 */
namespace ObveVex.Revit.Excel2R.UI.ViewModel.SizeConverter
{
    #region _using_
    using ObveVex.Utilities;
    using ObveVex.Wpf.Extensions.Base;
    #endregion 
    public class SizeConverterMainViewModel : ViewModelBaseWithUIValidation
    {
        #region fields
        private SizeConverterModel _sizeConverterM;
        #endregion
        #region properties
        public SizeConverterModel SizeConverterM
        {
            get { return _sizeConverterM; }
            set
            {
                SetProperty(ref _sizeConverterM, value);
            }
        }
        #endregion
        #region constructor
        public SizeConverterMainViewModel(SizeConverterModel sizeConverterModel)
        {
            SizeConverterM = sizeConverterModel;
        }
        #endregion
        #region methods
        #endregion
    }
}
