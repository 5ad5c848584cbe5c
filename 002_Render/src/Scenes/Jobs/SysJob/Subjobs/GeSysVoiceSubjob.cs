/*
 * Voice subjob reusing all of the music subjob's behaviour unchanged.
 */
namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysVoiceSubjob : GeSysMusicSubjob
    {
        public GeSysVoiceSubjob() : base()
        {

        }

    }
}
