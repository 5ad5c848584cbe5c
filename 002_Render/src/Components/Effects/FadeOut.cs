/*
 * The same fade as FadeIn, pooled under its own type name.
 */
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Components.Effects
{
    public class FadeOut : FadeIn
    {
    }
}
