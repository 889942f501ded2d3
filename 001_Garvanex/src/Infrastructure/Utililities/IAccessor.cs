namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Reads a field or property of an object found by reflection.
    /// </summary>
    public interface IAccessor
    {
        string Name { get; }

        object Get(object target);
    }
}
