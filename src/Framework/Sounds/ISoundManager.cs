/*
 * Declares playback of SoundType values: one-shot async or sync play, looping, suspending and
 * resuming by type, and stopping.
 */
namespace Brimeto.TELMELIX.Framework.Sounds
{
    /// <summary>
    /// Summary description for SoundManager.
    /// </summary>
    public interface ISoundManager
    {
        void PlayAsyncSound(SoundType sndType);
        void PlaySyncSound(SoundType sndType);
        void PlayLoop(SoundType sndType);
        bool IsLooping(SoundType sndType);
        /// <summary>
        /// The params array lets callers pass any number of sound types, or none at all.
        /// </summary>
        void SuspendSound(params SoundType[] sndTypes);
        void ResumeSound(params SoundType[] sndTypes);
        void ResumeAll();
        void StopSound();
    }
}
