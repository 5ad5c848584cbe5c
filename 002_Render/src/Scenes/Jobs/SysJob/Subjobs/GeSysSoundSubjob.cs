/*
 * Handles sound volume with the same logic as music, with the command name choosing the category.
 */
namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysSoundSubjob : GeSysMusicSubjob
    { }
}
