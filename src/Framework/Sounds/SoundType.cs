namespace Brimeto.TELMELIX.Framework.Sounds
{
    /// <summary>
    /// Summary description for SoundObjects.
    /// </summary>
    public enum SoundType
    {
        /// <summary>
        /// The SYS values are fixed and numbered 1 to 5; the TELMELIX values start at 0x18 (24) and
        /// count upward, so StorePoint 24, Success 25, Warning 26 and so on.
        /// </summary>
        SYS_Beep = 0x00000001,
        SYS_Asterisk = 0x00000002,
        SYS_Exclamation = 0x00000003,
        SYS_Hand = 0x00000004,
        SYS_Question = 0x00000005,
        TELMELIX_StorePoint = 0x00000018,
        TELMELIX_Success,
        TELMELIX_Warning,
        TELMELIX_Error,
        TELMELIX_Button,
        TELMELIX_Ready,
        TELMELIX_Attention,
        TELMELIX_Cut,
        TELMELIX_Fill,
        TELMELIX_OnGrade,
        TELMELIX_LostTarget,
        TELMELIX_StorePhoto,
        TELMELIX_Avoidance,
        TELMELIX_AvoidanceWarning,
        /// <summary>
        /// Sentinel at 0xFF; the TELMELIX list must stay below it.
        /// </summary>
        Invalid_Sound = 0xFF
    }
}
