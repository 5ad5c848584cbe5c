/*
 * Scene variant that sets its type tag to "plugin" and then runs the shared GeScene
 * initialization.
 */
using System;
using Newtonsoft.Json.Linq;
using Render.Models;
using Render.Utils;
using UnityEngine;
using Object = System.Object;

namespace Render.Scenes
{
    public class GePlugin : GeScene
    {
        public GePlugin(AbstractBaseScene model, JObject config = null) : base(model, config)
        {
        }

        protected override void BeforeInit()
        {
            _type = "plugin";
            Init();
        }
    }
}
