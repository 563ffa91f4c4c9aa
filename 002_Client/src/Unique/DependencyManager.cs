namespace Unique
{
    /// <summary>
    /// Dependency data of the resources, set up once by the loading state. Resources here are
    /// loose files named by the mapping DB, none of which declares dependencies, so Init has no
    /// table to read.
    /// </summary>
    public class DependencyManager
    {
        public static readonly DependencyManager Instance = new DependencyManager();

        public void Init()
        {
        }
    }
}
