using System.Collections.Generic;
using System.ComponentModel;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace ObveVex.Tests.WpfExtensions
{
    public class WpfExtensionsTests
    {
        private class Item : BindableBase
        {
            private string _name;

            public string Name
            {
                get => _name;
                set => SetProperty(ref _name, value);
            }
        }

        private class ValidatedViewModel : ViewModelBaseWithUIValidation
        {
        }

        [Fact]
        public void ItemChangeEventFollowsTheItemsInTheCollection()
        {
            var first = new Item();
            var added = new Item();
            var collection = new ObservableCollectionWithItemChangeEvent<Item>(new List<Item> { first });
            var senders = new List<object>();
            collection.ItemPropertyChanged += (s, e) => senders.Add(s);

            first.Name = "a";
            collection.Add(added);
            added.Name = "b";
            added.Name = "b";
            collection.Remove(first);
            first.Name = "c";
            collection.Clear();
            added.Name = "d";

            Assert.Equal(new object[] { first, added }, senders);
        }

        [Fact]
        public void RelayCommandAsksItsPredicateAndSignalsWhenToAskAgain()
        {
            var allowed = false;
            var runs = 0;
            var command = new RelayCommand(o => runs++, o => allowed);
            var signals = 0;
            command.CanExecuteChanged += (s, e) => signals++;

            Assert.False(command.CanExecute(null));
            allowed = true;
            command.OnCanExecuteChanged();
            command.Execute(null);

            Assert.True(command.CanExecute(null));
            Assert.Equal(1, signals);
            Assert.Equal(1, runs);
            Assert.True(new RelayCommand(o => { }).CanExecute(null));
        }

        [Fact]
        public void ValidationKeepsOneErrorPerPathAndHasErrorsFollowsThem()
        {
            var viewModel = new ValidatedViewModel();
            var changed = new List<string>();
            viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            viewModel.AddUIValidationError("Name", "first");
            viewModel.AddUIValidationError("Name", "second");
            viewModel.AddUIValidationError("Other", "other");
            var afterAdd = (viewModel.HasErrors, ((IDataErrorInfo)viewModel)["Name"], viewModel.UiErrors.Count);
            viewModel.RemoveUIValidationError("Name");
            viewModel.RemoveUIValidationError("Missing");
            var afterFirstRemove = viewModel.HasErrors;
            viewModel.RemoveUIValidationError("Other");

            Assert.Equal((true, "second", 2), afterAdd);
            Assert.True(afterFirstRemove);
            Assert.False(viewModel.HasErrors);
            Assert.Equal(string.Empty, ((IDataErrorInfo)viewModel)["Name"]);
            Assert.Equal(new[] { "HasErrors", "HasErrors" }, changed);
        }
    }
}
