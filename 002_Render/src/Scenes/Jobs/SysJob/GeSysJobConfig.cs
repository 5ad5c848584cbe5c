/*
 * Parses a system job's command string into a GeSysJobType and reads its delay. An unrecognised
 * command is logged and mapped to Default.
 */
using System;
using Newtonsoft.Json.Linq;
using Render.GenericUtils.FastEnum;
using Render.Utils;
using UnityEngine;

namespace Render.Scenes.Jobs.SysJob
{
    public struct GeSysJobConfig
    {
        public GeSysJobType SysJobType;

        public int Delay;

        public GeSysJobConfig(JObject jsonConfig)
        {
            SysJobType = Parse((string) jsonConfig.GetValue("command"));
            Delay = Number.Parse(jsonConfig, "delay");
        }

        public static GeSysJobType Parse(string jobStr)
        {
            // The first letter is capitalised before the case-matched enum lookup, so "exit"
            // becomes "Exit".
            jobStr = jobStr.Substring(0, 1).ToUpper() + jobStr.Substring(1);
            if (FastEnum<GeSysJobType>.TryParse(jobStr, out var jobType, EParseCase.Matched))
                return jobType;

            LogLog.Error($"Not support sys command {jobStr}");
            return GeSysJobType.Default;
        }
    }
}
