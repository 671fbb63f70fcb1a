using System;
using System.Collections.Generic;
using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using ObveVex.Wpf.Extensions.Base;
using Xunit;

namespace ObveVex.Tests.Framing
{
    public class DimensioningDialogTests
    {
        // Follows the dialogs' code-behind: the constructor listens to the model's Close; CloseView stops
        // listening and takes the result as DialogResult; ViewClosing (the user closing the window) stops
        // listening and tells the model CloseView(false), which whoever else listens gets as a cancel.
        [Theory]
        [InlineData(typeof(ConfigurationSelectionMainViewModel))]
        [InlineData(typeof(ConfigurationSettingsMainViewModel))]
        [InlineData(typeof(DimensionConfigurationMainViewModel))]
        public void DialogClosesWithTheModelsResultAndAUsersCloseIsACancel(Type modelType)
        {
            var model = (ViewModelBase)Activator.CreateInstance(modelType);
            var dialogResults = new List<bool>();
            var reported = new List<bool>();
            void CloseView(bool result)
            {
                model.Close -= CloseView;
                dialogResults.Add(result);
            }

            model.Close += reported.Add;
            model.Close += CloseView;
            model.CloseView(true);

            model.Close += CloseView;
            model.Close -= CloseView;
            model.CloseView(false);

            Assert.Equal(new[] { true }, dialogResults);
            Assert.Equal(new[] { true, false }, reported);
        }
    }
}
