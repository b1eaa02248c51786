namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class UnitErrors {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal UnitErrors() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.UnitErrors", typeof(UnitErrors).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ERRINFO_0x0000_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x0000_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x0000_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x0000_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x0000_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x0000_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1800_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1800_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1800_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1800_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1800_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1800_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1801_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1801_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1801_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1801_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1801_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1801_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1802_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1802_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1802_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1802_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1802_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1802_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1803_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1803_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1803_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1803_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1803_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1803_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1804_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1804_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1804_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1804_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1804_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1804_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1805_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1805_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1805_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1805_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1805_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1805_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1806_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1806_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1806_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1806_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1806_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1806_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1807_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1807_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1807_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1807_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1807_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1807_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1808_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1808_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1808_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1808_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1808_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1808_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1809_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1809_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1809_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1809_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1809_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1809_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x180A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x180A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x180A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x180B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x180B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x180B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x180C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x180C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x180C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x180D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x180D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x180D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x180E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x180E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x180E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x180F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x180F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x180F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x180F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1810_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1810_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1810_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1810_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1810_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1810_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1811_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1811_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1811_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1811_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1811_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1811_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1812_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1812_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1812_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1812_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1812_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1812_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1813_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1813_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1813_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1813_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1813_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1813_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1814_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1814_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1814_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1814_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1814_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1814_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1815_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1815_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1815_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1815_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1815_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1815_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1816_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1816_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1816_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1816_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1816_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1816_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1817_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1817_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1817_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1817_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1817_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1817_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1818_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1818_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1818_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1818_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1818_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1818_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1819_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1819_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1819_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1819_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1819_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1819_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x181A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x181A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x181A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x181B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x181B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x181B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x181C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x181C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x181C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x181D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x181D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x181D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x181E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x181E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x181E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x181F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x181F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x181F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x181F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1820_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1820_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1820_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1820_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1820_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1820_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1821_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1821_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1821_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1821_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1821_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1821_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1822_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1822_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1822_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1822_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1822_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1822_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1823_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1823_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1823_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1823_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1823_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1823_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1824_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1824_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1824_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1824_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1824_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1824_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18F0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x18F0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18F0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x18F0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18F0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x18F0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18FE_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x18FE_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18FE_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x18FE_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18FE_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x18FE_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18FF_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x18FF_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18FF_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x18FF_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x18FF_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x18FF_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1900_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1900_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1900_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1900_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1900_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1900_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1901_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1901_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1901_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1901_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1901_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1901_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1902_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1902_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1902_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1902_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1902_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1902_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1903_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1903_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1903_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1903_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1903_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1903_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1904_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1904_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1904_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1904_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1904_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1904_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1905_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1905_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1905_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1905_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1905_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1905_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1906_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1906_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1906_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1906_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1906_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1906_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1907_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1907_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1907_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1907_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1907_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1907_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1908_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1908_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1908_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1908_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1908_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1908_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1909_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1909_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1909_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1909_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1909_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1909_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x190A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x190A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x190A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x190B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x190B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x190B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x190C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x190C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x190C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x190D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x190D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x190D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x190E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x190E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x190E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x190F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x190F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x190F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x190F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1910_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1910_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1910_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1910_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1910_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1910_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1911_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1911_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1911_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1911_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1911_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1911_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1912_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1912_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1912_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1912_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1912_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1912_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1931_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1931_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1931_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1931_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1931_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1931_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1940_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1940_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1940_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1940_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1940_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1940_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1941_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1941_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1941_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1941_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1941_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1941_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1942_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1942_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1942_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1942_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1942_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1942_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1943_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1943_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1943_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1943_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1943_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1943_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1944_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1944_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1944_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1944_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1944_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1944_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1980_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1980_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1980_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1980_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1980_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1980_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1981_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1981_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1981_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1981_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1981_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1981_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1990_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1990_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1990_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1990_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1990_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1990_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19C0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x19C0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19C0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x19C0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19C0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x19C0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19C1_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x19C1_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19C1_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x19C1_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19C1_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x19C1_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19E0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x19E0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19E0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x19E0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x19E0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x19E0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B00_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B00_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B00_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B00_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B00_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B00_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B02_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B02_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B02_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B02_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B02_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B02_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B03_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B03_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B03_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B03_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B03_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B03_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B04_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B04_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B04_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B04_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B04_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B04_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B05_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B05_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B05_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B05_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B05_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B05_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B06_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B06_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B06_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B06_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1B06_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1B06_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C00_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C00_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C00_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C00_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C00_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C00_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C02_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C02_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C02_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C02_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C02_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C02_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C03_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C03_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C03_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C03_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C03_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C03_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C04_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C04_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C04_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C04_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C04_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C04_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C05_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C05_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C05_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C05_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C05_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C05_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C06_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C06_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C06_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C06_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C06_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C06_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C07_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C07_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C07_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C07_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C07_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C07_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C08_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C08_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C08_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C08_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C08_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C08_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C09_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C09_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C09_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C09_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C09_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C09_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C0F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C0F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C10_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C10_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C10_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C10_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C10_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C10_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C11_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C11_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C11_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C11_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C11_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C11_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C12_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C12_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C12_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C12_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C12_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C12_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C13_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C13_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C13_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C13_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C13_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C13_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C14_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C14_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C14_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C14_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C14_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C14_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C15_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C15_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C15_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C15_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C15_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C15_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C16_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C16_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C16_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C16_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C16_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C16_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C17_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C17_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C17_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C17_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C17_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C17_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C18_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C18_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C18_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C18_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C18_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C18_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C19_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C19_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C19_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C19_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C19_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C19_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C1F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C1F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C20_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C20_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C20_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C20_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C20_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C20_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C21_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C21_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C21_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C21_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C21_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C21_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C22_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C22_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C22_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C22_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C22_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C22_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C23_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C23_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C23_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C23_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C23_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C23_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C24_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C24_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C24_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C24_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C24_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C24_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C25_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C25_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C25_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C25_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C25_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C25_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C26_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C26_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C26_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C26_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C26_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C26_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C27_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C27_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C27_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C27_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C27_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C27_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C28_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C28_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C28_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C28_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C28_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C28_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C29_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C29_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C29_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C29_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C29_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C29_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C2F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C2F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C30_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C30_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C30_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C30_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C30_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C30_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C31_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C31_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C31_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C31_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C31_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C31_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C32_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C32_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C32_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C32_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C32_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C32_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C33_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C33_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C33_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C33_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C33_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C33_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C34_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C34_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C34_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C34_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C34_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C34_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C35_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C35_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C35_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C35_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C35_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C35_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C36_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C36_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C36_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C36_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C36_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C36_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C37_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C37_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C37_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C37_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C37_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C37_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C38_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C38_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C38_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C38_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C38_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C38_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C39_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C39_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C39_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C39_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C39_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C39_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C3F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C3F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C40_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C40_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C40_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C40_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C40_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C40_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C41_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C41_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C41_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C41_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C41_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C41_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C42_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C42_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C42_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C42_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C42_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C42_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C43_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C43_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C43_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C43_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C43_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C43_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C44_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C44_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C44_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C44_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C44_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C44_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C45_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C45_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C45_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C45_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C45_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C45_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C46_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C46_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C46_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C46_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C46_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C46_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C47_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C47_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C47_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C47_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C47_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C47_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C48_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C48_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C48_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C48_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C48_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C48_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C49_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C49_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C49_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C49_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C49_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C49_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C4F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C4F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C50_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C50_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C50_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C50_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C50_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C50_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C51_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C51_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C51_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C51_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C51_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C51_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C52_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C52_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C52_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C52_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C52_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C52_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C53_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C53_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C53_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C53_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C53_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C53_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C54_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C54_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C54_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C54_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C54_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C54_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C55_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C55_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C55_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C55_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C55_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C55_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C56_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C56_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C56_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C56_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C56_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C56_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C57_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C57_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C57_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C57_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C57_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C57_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C58_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C58_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C58_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C58_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C58_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C58_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C59_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C59_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C59_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C59_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1C59_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1C59_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D00_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D00_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D00_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D00_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D00_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D00_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D02_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D02_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D02_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D02_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D02_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D02_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D03_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D03_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D03_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D03_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D03_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D03_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D04_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D04_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D04_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D04_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D04_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D04_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D05_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D05_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D05_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D05_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D05_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D05_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D06_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D06_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D06_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D06_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D06_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D06_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D07_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D07_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D07_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D07_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D07_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D07_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D08_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D08_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D08_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D08_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D08_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D08_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D09_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D09_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D09_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D09_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D09_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D09_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D0F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D0F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D10_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D10_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D10_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D10_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D10_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D10_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D11_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D11_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D11_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D11_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D11_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D11_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D12_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D12_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D12_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D12_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D12_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D12_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D80_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D80_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D80_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D80_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D80_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D80_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D81_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D81_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D81_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D81_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D81_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D81_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D82_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D82_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D82_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D82_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D82_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D82_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D83_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D83_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D83_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D83_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D83_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D83_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D84_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D84_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D84_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D84_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D84_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D84_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D85_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D85_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D85_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D85_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D85_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D85_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D86_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D86_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D86_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D86_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D86_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D86_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D87_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D87_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D87_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D87_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D87_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D87_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D88_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D88_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D88_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D88_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D88_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D88_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D89_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D89_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D89_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D89_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D89_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D89_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D8A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D8A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D8A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D8A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1D8A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1D8A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E00_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E00_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E00_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E00_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E00_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E00_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E02_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E02_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E02_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E02_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E02_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E02_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E03_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E03_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E03_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E03_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E03_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E03_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E04_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E04_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E04_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E04_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E04_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E04_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E05_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E05_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E05_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E05_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E05_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E05_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E06_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E06_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E06_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E06_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E06_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E06_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E07_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E07_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E07_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E07_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E07_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E07_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E08_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E08_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E08_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E08_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1E08_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1E08_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F00_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F00_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F00_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F00_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F00_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F00_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F05_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F05_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F05_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F05_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F05_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F05_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F08_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F08_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F08_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F08_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F08_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F08_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F09_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F09_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F09_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F09_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F09_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F09_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F0A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F0A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F0A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F0A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F0A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F0A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F0B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F0B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F0B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F0B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F0B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F0B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F20_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F20_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F20_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F20_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F20_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F20_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F21_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F21_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F21_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F21_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F21_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F21_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F43_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F43_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F43_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F43_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x1F43_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x1F43_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2121_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x2121_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2121_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x2121_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2121_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x2121_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2440_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x2440_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2440_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x2440_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2440_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x2440_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2450_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x2450_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2450_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x2450_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x2450_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x2450_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C1_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C1_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C1_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C1_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C1_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C1_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C2_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C2_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C2_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C2_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C2_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C2_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C3_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C3_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C3_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C3_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C3_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C3_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C4_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C4_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C4_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C4_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C4_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C4_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C5_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C5_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C5_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C5_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C5_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C5_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C6_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C6_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C6_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C6_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C6_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C6_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C8_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C8_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C8_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C8_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24C8_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24C8_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24E0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x24E0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24E0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x24E0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x24E0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x24E0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3010_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3010_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3010_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3010_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3010_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3010_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3030_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3030_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3030_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3030_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3030_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3030_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3040_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3040_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3040_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3040_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3040_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3040_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3050_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3050_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3050_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3050_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3050_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3050_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3051_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3051_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3051_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3051_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3051_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3051_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3052_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3052_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3052_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3052_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3052_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3052_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3053_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3053_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3053_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3053_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3053_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3053_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3054_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3054_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3054_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3054_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3054_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3054_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3055_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3055_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3055_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3055_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3055_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3055_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3060_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3060_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3060_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3060_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3060_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3060_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3070_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3070_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3070_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3070_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3070_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3070_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3080_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3080_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3080_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3080_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3080_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3080_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30A0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30A0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30A0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30A0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30A0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30A0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30A1_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30A1_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30A1_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30A1_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30A1_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30A1_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B1_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B1_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B1_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B1_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B1_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B1_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B2_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B2_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B2_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B2_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B2_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B2_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B3_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B3_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B3_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B3_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B3_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B3_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B4_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B4_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B4_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B4_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30B4_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30B4_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30C0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30C0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30C0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30C0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30C0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30C0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D1_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D1_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D1_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D1_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D1_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D1_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D2_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D2_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D2_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D2_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D2_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D2_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D3_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D3_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D3_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D3_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30D3_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30D3_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30E0_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x30E0_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30E0_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x30E0_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x30E0_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x30E0_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3600_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3600_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3600_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3600_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3600_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3600_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3601_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3601_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3601_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3601_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3601_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3601_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3602_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3602_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3602_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3602_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3602_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3602_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3603_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3603_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3603_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3603_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3603_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3603_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3604_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3604_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3604_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3604_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3604_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3604_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3605_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3605_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3605_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3605_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3605_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3605_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3606_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3606_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3606_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3606_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3606_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3606_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3607_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3607_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3607_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3607_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3607_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3607_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3608_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3608_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3608_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3608_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3608_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3608_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3609_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3609_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3609_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3609_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3609_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3609_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360A_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x360A_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360A_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x360A_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360A_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x360A_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360B_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x360B_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360B_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x360B_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360B_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x360B_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360C_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x360C_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360C_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x360C_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360C_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x360C_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360D_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x360D_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360D_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x360D_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360D_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x360D_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360E_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x360E_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360E_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x360E_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360E_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x360E_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x360F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x360F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x360F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x360F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3610_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3610_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3610_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3610_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3610_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3610_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3611_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3611_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3611_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3611_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3611_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3611_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3612_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3612_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3612_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3612_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3612_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3612_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3613_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3613_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3613_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3613_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3613_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3613_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3614_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3614_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3614_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3614_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3614_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3614_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3615_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3615_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3615_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3615_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3615_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3615_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3700_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3700_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3700_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3700_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3700_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3700_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3701_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3701_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3701_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3701_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3701_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3701_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3702_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3702_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3702_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3702_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3702_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3702_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3703_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3703_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3703_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3703_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3703_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3703_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3704_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3704_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3704_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3704_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3704_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3704_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3780_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3780_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3780_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3780_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3780_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3780_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3781_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3781_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3781_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3781_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3781_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3781_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3782_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3782_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3782_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3782_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3782_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3782_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3783_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3783_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3783_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3783_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3783_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3783_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3784_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3784_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3784_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3784_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3784_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3784_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3785_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3785_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3785_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3785_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3785_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3785_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3786_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3786_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3786_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3786_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3786_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3786_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3800_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3800_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3800_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3800_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3800_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3800_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3801_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3801_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3801_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3801_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3801_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3801_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3802_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3802_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3802_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3802_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3802_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3802_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3803_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3803_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3803_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3803_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3803_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3803_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3804_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3804_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3804_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3804_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3804_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3804_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3805_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3805_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3805_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3805_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3805_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3805_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3880_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3880_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3880_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3880_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3880_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3880_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3881_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3881_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3881_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3881_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3881_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3881_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3882_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3882_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3882_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3882_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3882_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3882_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3900_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3900_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3900_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3900_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3900_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3900_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3901_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3901_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3901_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3901_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3901_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3901_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3902_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3902_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3902_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3902_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3902_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3902_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3903_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3903_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3903_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3903_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3903_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3903_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3920_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3920_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3920_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3920_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3920_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3920_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3921_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3921_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3921_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3921_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3921_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3921_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3940_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3940_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3940_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3940_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3940_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3940_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3944_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3944_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3944_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3944_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3944_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3944_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3945_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3945_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3945_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3945_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3945_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3945_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3946_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3946_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3946_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3946_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3946_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3946_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3947_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3947_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3947_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3947_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3947_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3947_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3948_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3948_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3948_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3948_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3948_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3948_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3960_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3960_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3960_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3960_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3960_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3960_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3970_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3970_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3970_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3970_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3970_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3970_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3B10_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3B10_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3B10_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3B10_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3B10_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3B10_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3B11_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3B11_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3B11_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3B11_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3B11_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3B11_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C00_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C00_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C00_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C00_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C00_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C00_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C02_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C02_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C02_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C02_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C02_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C02_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C03_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C03_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C03_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C03_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C03_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C03_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C0F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C0F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C0F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C0F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C0F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C0F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C22_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C22_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C22_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C22_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C22_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C22_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C2F_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C2F_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C2F_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C2F_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C2F_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C2F_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C32_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C32_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C32_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C32_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3C32_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3C32_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F01_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F01_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F01_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F01_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F01_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F01_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F02_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F02_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F02_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F02_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F02_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F02_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F03_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F03_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F03_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F03_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F03_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F03_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F04_INFO {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F04_INFO", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F04_NAME {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F04_NAME", resourceCulture);
            }
        }

        internal static string ERRINFO_0x3F04_PLAN {
            get {
                return ResourceManager.GetString("ERRINFO_0x3F04_PLAN", resourceCulture);
            }
        }

        internal static string ERRINFO_COMMUTEST_PLAN_APPSERVER {
            get {
                return ResourceManager.GetString("ERRINFO_COMMUTEST_PLAN_APPSERVER", resourceCulture);
            }
        }

        internal static string ERRINFO_COMMUTEST_PLAN_DBSERVER {
            get {
                return ResourceManager.GetString("ERRINFO_COMMUTEST_PLAN_DBSERVER", resourceCulture);
            }
        }

        internal static string ERRINFO_COMMUTEST_PLAN_DBSERVER2 {
            get {
                return ResourceManager.GetString("ERRINFO_COMMUTEST_PLAN_DBSERVER2", resourceCulture);
            }
        }

        internal static string ERRINFO_COMMUTEST_PLAN_TIMEOUT {
            get {
                return ResourceManager.GetString("ERRINFO_COMMUTEST_PLAN_TIMEOUT", resourceCulture);
            }
        }
    }
}
