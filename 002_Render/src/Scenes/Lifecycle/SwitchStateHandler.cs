/*
 * Callback signature for a state change, receiving the previous state and the next state.
 */
namespace Render.Scenes.Lifecycle
{
    public delegate void SwitchStateHandler( ISceneState previous, ISceneState next );
}
