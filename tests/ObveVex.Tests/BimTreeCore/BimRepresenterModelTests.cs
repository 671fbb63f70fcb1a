using System.Collections.Generic;
using ObveVex.BimTreeCore.Models;
using Xunit;

namespace ObveVex.Tests.BimTreeCore
{
    public class BimRepresenterModelTests
    {
        // Follows BimRepresenterMainView: its constructor listens to Close, and its CloseView takes
        // the result as DialogResult and stops listening before the window closes.
        [Fact]
        public void WindowClosesOnceWithTheResultTheModelGives()
        {
            var model = new BimRepresenterModel();
            var dialogResults = new List<bool>();
            void CloseView(bool result)
            {
                dialogResults.Add(result);
                model.Close -= CloseView;
            }

            model.Close += CloseView;
            var canClose = model.CanClose();
            model.CloseView(false);
            model.CloseView(true);

            Assert.True(canClose);
            Assert.Equal(new[] { false }, dialogResults);
        }
    }
}
