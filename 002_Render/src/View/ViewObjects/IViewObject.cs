/*
 * UI view object contract: prepare it, expose its container GameObject, set its title, config and
 * visibility, toggle clicks, and reset it.
 */
using UnityEngine;

namespace Render.View.ViewObjects
{
    public interface IViewObject
    {
        bool Visible { get; }

        void Prepare();
        GameObject GetContainer();
        void SetTitle( string title );
        void EnableClick( bool enable );

        void SetConfig( object config );
        void SetVisible( bool visible );

        void ResetView();
    }
}
