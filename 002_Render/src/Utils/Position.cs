/*
 * Converts between a top-left-origin, y-down web space and a centered, y-up Unity space, with a
 * default 1920x1080 layout centered at (960, 540). The first overload shifts a point by the
 * center, and UnityConvertToWebPosition reverses it from JSON fields. The Vector2 overload also
 * offsets by half the element size, moving a top-left corner to the element's center.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Render.Utils
{
    public static class Position
    {
        public static Vector2 WebConvertToUnity(float x, float y, float centerX = 960, float centerY = 540)
        {
            Vector2 position;
            // Example: web (1000, 100) becomes (40, 440).
            position.x = (-1 * centerX) + x;
            position.y = centerY - y;

            return position;
        }

        public static Vector2 UnityConvertToWebPosition(JObject option)
        {
            option = option ?? new JObject();
            // The defaults apply only when the key is absent; a present non-numeric value gives 0
            // through FloatGet.
            float centerX = option.ContainsKey("centerX") ? JSON.FloatGet(option, "centerX") : 960;
            float centerY = option.ContainsKey("centerY") ? JSON.FloatGet(option, "centerY") : 540;
            float x = JSON.FloatGet(option, "x");
            float y = JSON.FloatGet(option, "y");
            Vector2 position;
            position.x = x + centerX;
            position.y = centerY - y;

            return position;
        }

        public static Vector2 WebConvertToUnity(Vector2 position, Vector2 size)
        {
            const float ratioWidth = 1920;
            const float ratioHeight = 1080;
            float x = position.x;
            float y = position.y;
            float width = size.x;
            float height = size.y;
            var left = x;
            var top = y;
            // Both branches compute x - 960 + width/2, while a negative x passes through
            // unchanged. Example: x=100, width=200 gives -760.
            if (x > ratioWidth / 2)
            {
                left = x - ratioWidth / 2 + width / 2;
            }
            else if (x >= 0)
            {
                left = (ratioWidth / 2 - x) * -1 + width / 2;
            }
            
            // Both branches compute 540 - y - height/2, while a negative y passes through
            // unchanged. Example: y=100, height=50 gives 415.
            if (y > ratioHeight / 2f)
            {
                top = (y - ratioHeight / 2) * -1 - height / 2;
            }
            else if (y >= 0)
            {
                top = ratioHeight / 2 - y - height / 2;
            }

            position.x = left;
            position.y = top;

            return position;
        }

    }
}
