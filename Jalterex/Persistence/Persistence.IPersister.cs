namespace Jalterex.Persistence {

    /// <summary>
    /// Marker of the persisters that CreatePersister hands out.
    /// </summary>
    public interface IPersister {
    }
}
