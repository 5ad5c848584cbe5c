/*
 * System job kinds with explicit values from 0 to 14. Default is 0, which is also the value of an
 * unassigned field.
 */
using Render.GenericUtils.FastEnum;

namespace Render.Scenes.Jobs.SysJob
{
    public enum GeSysJobType
    {
        Default = 0,
        Save    = 1,
        Load    = 2,
        Reload  = 3,
        Language= 4,
        Cg      = 5,
        CgOpen  = 6,
        Music   = 7,
        Sound   = 8,
        Voice   = 9,
        Resolution = 10,
        InitDb  = 11,
        Exit    = 12,
        EmptySave = 13,
        EmptyCg = 14,
    }
}
