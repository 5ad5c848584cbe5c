/*
 * Progress display: reports its current percentage, sets a fill for a language, and is shown or
 * hidden.
 */
namespace Render.View.LoadingView
{
    public interface ILoadingView
    {
        float CurrentPercentage { get; }

        void SetFill( float percentage, string lang );
        void Display( bool display );        
    }
}
