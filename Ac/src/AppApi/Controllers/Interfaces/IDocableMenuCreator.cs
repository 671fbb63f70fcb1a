namespace Ac.AppApi.Controllers.Interfaces
{
    /// <summary>Makes an add-in's menu for the docked window.</summary>
    public interface IDocableMenuCreator
    {
    }
}
