using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Aufzählung des möglichen Pausenlages
    /// </summary>
    public enum PausenLage
    {
        /// <summary>
        /// Keine Pause
        /// </summary>
        [EnumCodeLongText("K", "Keine Pause")]
        KeinePause,

        /// <summary>
        /// 15 min. Pause vor Dienstbeginn
        /// </summary>
        [EnumCodeLongText("V15", "Vor Dienst (15 min.)")]
        VorDienst15,

        /// <summary>
        /// 30 min. Pause vor Dienstbeginn
        /// </summary>
        [EnumCodeLongText("V30", "Vor Dienst (30 min.)")]
        VorDienst30,

        /// <summary>
        /// 45 min. Pause vor Dienstbeginn
        /// </summary>
        [EnumCodeLongText("V45", "Vor Dienst (45 min.)")]
        VorDienst45,

        /// <summary>
        /// 15 min. Pause nach Dienstende
        /// </summary>
        [EnumCodeLongText("N15", "Nach Dienst (15 min.)")]
        NachDienst15,

        /// <summary>
        /// 30 min. Pause nach Dienstende
        /// </summary>
        [EnumCodeLongText("N30", "Nach Dienst (30 min.)")]
        NachDienst30,

        /// <summary>
        /// 45 min. Pause nach Dienstende
        /// </summary>
        [EnumCodeLongText("N45", "Nach Dienst (45 min.)")]
        NachDienst45
    }
}
