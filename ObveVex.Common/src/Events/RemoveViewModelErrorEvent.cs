using Prism.Events;

namespace ObveVex.Common.Events
{
    /// <summary>Published when a view model drops the validation error of a property.</summary>
    public class RemoveViewModelErrorEvent : PubSubEvent<ViewModelError>
    {
    }
}
