/*
 * A scene lifecycle state that knows its state machine and runs against a GeScene.
 */
using Newtonsoft.Json.Linq;

namespace Render.Scenes.Lifecycle
{
    public interface ISceneState
    {
        ISceneStateMachine StateMachine { get; set; }

        void Invoke( GeScene scene );
    }
}
