using GalleRex.MESInterfaceUnit.AddinLayer.Process;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// Addin管理I/F(起動)
    /// </summary>
    public static class AMAddinLayerStartIF
    {
        /// <summary>
        /// Starts the add-in layer; the program calls it once before its main form is built.
        /// </summary>
        /// <remarks>
        /// Loads the installed add-ins (those that fail a check are skipped), hands them the
        /// language, and saves the add-in count and the option driver key that the forms read.
        /// </remarks>
        public static void Initialize()
        {
            AddinManager instance = AddinManager.Instance();
            instance.LoadAddins(out _);
            instance.SetLanguageInfo();
            instance.IntializeAddinData();
            instance.SaveToolAddinNum();
            instance.SaveRegEnableOptionDriver();
        }

        /// <summary>
        /// Clears the add-in data of every use, e.g. for a new project.
        /// </summary>
        public static void ReInitialize()
        {
            AddinManager.Instance().IntializeAddinData();
        }
    }
}
