/*
 * Scene UI manager contract: the logic-manager lifecycle plus a lookup of panel controllers by
 * type.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.Core.UI.Logic
{
    public interface IUiSceneManager : ILogicManager<ISceneContainer>
    {
        T GetPanel<T>();
    }
}
