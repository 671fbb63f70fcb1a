using Prism.Events;

namespace ObveVex.Common.Events
{
    /// <summary>Published when a view model records a validation error.</summary>
    public class AddViewModelErrorEvent : PubSubEvent<ViewModelError>
    {
    }
}
