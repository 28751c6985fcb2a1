/*
 * Base class that keeps the container a manager was built with, for subclasses to use.
 */
namespace ElleLia.Core.Architecture.Logic
{
    public abstract class LogicManager<TContainer>
    {
        protected LogicManager(TContainer p_container)
        {
            Container = p_container;
        }

        protected TContainer Container { get; }
    }
}
