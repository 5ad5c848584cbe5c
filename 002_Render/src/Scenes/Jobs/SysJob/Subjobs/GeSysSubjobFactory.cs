/*
 * Builds subjob instances by class name from the config's SysJobType, using the parameterless
 * constructor.
 */
using System;
using UnityEngine;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public static class GeSysSubjobFactory
    {
        private static readonly string _namespace = "Render.Scenes.Jobs.SysJob.Subjobs.";
        private static readonly string _qualifiedFormat = "{0}GeSys{1}Subjob";

        public static GeSysSubjob Create(GeSysJobConfig config)
        {
            // For example, SysJobType "Voice" yields
            // Render.Scenes.Jobs.SysJob.Subjobs.GeSysVoiceSubjob.
            var qualified = string.Format(_qualifiedFormat, _namespace, config.SysJobType);
            var type = Type.GetType(qualified);
            if (type != null)
            {
                return (GeSysSubjob)Activator.CreateInstance(type);
            }

            // An unmatched name is only logged, and callers receive null.
            Debug.Log($"GeSysSubjob({qualified}) not found.");
            return null;
        }
    }
}
