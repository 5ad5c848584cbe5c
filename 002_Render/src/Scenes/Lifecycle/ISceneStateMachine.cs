/*
 * State machine contract exposing the current scene state and moving to a given next state.
 */
namespace Render.Scenes.Lifecycle
{
    public interface ISceneStateMachine
    {
        ISceneState CurrentState { get; }
        void NextState( ISceneState state );
    }
}
