namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ToolErrors {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ToolErrors() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.ToolErrors", typeof(ToolErrors).Assembly);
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

        internal static string ERRMSG_0x1102_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x1102_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x1103_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x1103_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2301_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2301_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2302_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2302_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2302_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2302_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2302_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2302_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2311_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2311_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2312_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2312_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2313_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2313_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2314_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2314_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2314_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2314_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2314_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2314_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2314_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2314_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2315_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2315_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2315_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2315_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2315_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2315_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2315_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2315_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2316_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2316_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2316_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2316_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2316_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2316_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2316_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2316_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2317_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2317_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2317_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2317_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2317_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2317_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2317_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2317_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2318_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2318_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2318_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2318_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2318_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2318_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2319_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2319_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2319_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2319_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2319_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2319_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231A_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231A_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231C_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231C_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231C_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231C_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231C_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231C_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231C_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231C_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231C_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231C_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231D_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231D_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x231D_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x231D_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2321_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2321_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2331_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2331_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2333_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2333_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2341_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2341_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2341_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2341_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2342_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2342_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2342_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2342_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2351_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2351_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2352_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2352_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2353_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2353_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2354_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2354_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2355_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2355_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2356_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2356_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2361_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2361_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2362_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2362_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2371_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2371_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2372_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2372_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2373_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2373_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2374_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2374_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2375_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2375_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2375_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2375_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2376_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2376_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2376_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2376_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2377_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2377_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2378_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2378_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2379_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2379_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x237A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x237A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x237A_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x237A_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2381_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2381_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2381_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2381_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2391_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2391_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2391_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2391_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2402_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2402_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2411_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2411_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2412_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2412_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2413_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2413_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2414_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2414_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2415_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2415_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2416_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2416_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2417_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2417_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2418_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2418_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2419_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2419_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2419_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2419_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x241A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x241A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x241A_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x241A_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x241B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x241B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x241B_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x241B_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2501_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2501_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2502_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2502_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2511_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2511_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2511_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2511_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2512_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2512_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2512_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2512_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2513_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2513_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2514_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2514_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2514_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2514_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2515_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2515_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2515_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2515_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2516_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2516_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2516_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2516_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2516_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2516_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2516_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2516_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2517_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2517_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2517_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2517_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2517_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2517_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2518_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2518_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2518_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2518_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2518_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2518_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2519_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2519_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2519_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2519_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x251A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x251A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x251A_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x251A_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2521_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2521_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2521_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2521_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2522_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2522_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2522_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2522_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2523_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2523_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2523_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2523_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2523_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2523_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2524_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2524_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2525_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2525_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2525_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2525_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2525_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2525_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2526_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2526_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2527_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2527_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2531_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2531_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2531_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2531_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2532_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2532_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2532_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2532_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2533_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2533_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2533_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2533_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2541_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2541_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2541_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2541_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2542_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2542_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2542_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2542_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2542_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2542_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2543_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2543_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2543_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2543_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2544_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2544_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2544_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2544_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2545_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2545_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2545_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2545_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2546_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2546_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2546_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2546_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2546_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2546_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2547_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2547_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2547_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2547_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2547_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2547_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2548_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2548_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2548_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2548_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2548_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2548_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2549_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2549_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2549_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2549_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2550_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2550_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2550_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2550_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2550_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2550_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2551_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2551_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2551_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2551_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2551_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2551_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2551_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2551_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2551_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2551_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2552_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2552_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2552_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2552_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2552_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2552_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2552_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2552_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2552_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2552_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2553_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2553_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2553_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2553_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2553_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2553_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2553_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2553_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2553_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2553_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2553_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2553_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2554_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2554_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2554_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2554_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2554_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2554_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2554_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2554_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2554_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2554_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2554_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2554_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2555_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2555_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2555_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2555_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2555_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2555_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2555_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2555_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2555_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2555_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2556_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2556_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2556_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2556_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2556_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2556_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2556_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2556_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2556_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2556_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2557_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2557_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2557_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2557_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2557_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2557_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2557_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2557_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2557_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2557_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2558_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2558_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2558_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2558_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2558_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2558_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2558_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2558_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2558_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2558_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2559_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2559_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2559_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2559_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x255A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x255A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x255A_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x255A_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x255A_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x255A_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x255A_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x255A_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x255A_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x255A_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x255A_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x255A_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2561_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2561_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2561_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2561_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2562_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2562_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2562_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2562_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2563_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2563_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2563_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2563_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2564_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2564_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2564_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2564_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2571_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2571_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2572_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2572_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2572_09 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2572_09", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2572_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2572_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2581_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2581_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2581_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2581_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2581_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2581_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2603_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2603_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2603_15 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2603_15", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2611_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2611_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2611_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2611_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2611_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2611_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2611_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2611_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2611_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2611_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2612_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2612_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2612_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2612_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2612_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2612_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2612_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2612_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2613_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2613_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2613_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2613_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2613_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2613_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2613_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2613_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2613_16 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2613_16", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2614_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2614_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2614_11 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2614_11", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2614_12 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2614_12", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2614_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2614_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2621_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2621_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2622_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2622_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2623_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2623_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2624_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2624_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2625_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2625_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2626_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2626_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2627_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2627_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2628_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2628_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2629_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2629_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x262A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x262A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2631_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2631_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2631_09 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2631_09", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2631_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2631_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2632_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2632_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x2632_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x2632_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3101_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3101_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3102_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3102_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3103_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3103_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3104_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3104_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3105_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3105_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3201_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3201_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3201_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3201_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3202_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3202_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3202_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3202_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3203_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3203_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3203_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3203_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3204_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3204_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3204_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3204_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3205_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3205_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3205_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3205_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3206_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3206_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3206_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3206_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3207_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3207_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3207_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3207_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3208_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3208_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3208_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3208_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3301_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3301_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3302_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3302_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3401_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3401_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3402_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3402_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3501_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3501_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3502_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3502_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3503_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3503_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3504_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3504_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3601_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3601_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3602_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3602_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3603_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3603_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3604_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3604_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3605_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3605_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3606_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3606_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3701_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3701_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3701_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3701_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3702_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3702_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3702_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3702_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3703_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3703_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3703_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3703_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3704_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3704_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3704_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3704_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3705_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3705_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3705_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3705_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3706_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3706_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3706_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3706_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3801_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3801_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3802_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3802_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3803_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3803_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3804_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3804_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3805_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3805_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3806_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3806_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3807_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3807_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3808_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3808_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3809_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3809_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x380A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x380A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x380B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x380B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x380C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x380C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x380D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x380D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x380E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x380E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x380F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x380F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3810_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3810_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3811_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3811_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3812_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3812_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3813_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3813_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3814_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3814_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3815_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3815_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3816_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3816_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3817_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3817_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3818_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3818_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3819_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3819_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x381A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x381A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x381B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x381B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x381C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x381C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x381D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x381D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x381E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x381E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x381F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x381F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3820_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3820_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3821_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3821_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3822_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3822_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3823_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3823_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3824_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3824_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3825_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3825_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3826_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3826_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3827_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3827_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3828_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3828_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3829_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3829_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x382F_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x382F_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3830_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3830_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3830_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3830_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3831_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3831_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3831_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3831_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3832_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3832_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3833_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3833_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3834_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3834_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3835_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3835_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3836_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3836_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3837_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3837_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3838_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3838_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3839_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3839_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x383A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x383A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x383B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x383B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x383C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x383C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x383D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x383D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x383E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x383E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x383F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x383F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3840_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3840_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3841_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3841_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3842_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3842_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3843_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3843_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3844_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3844_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3845_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3845_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3846_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3846_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3847_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3847_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3848_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3848_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3849_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3849_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x384A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x384A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x384B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x384B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x384C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x384C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x384D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x384D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x384E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x384E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x384F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x384F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3850_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3850_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3851_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3851_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3852_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3852_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3853_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3853_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3854_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3854_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3855_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3855_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3856_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3856_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3857_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3857_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3858_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3858_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3859_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3859_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385F_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385F_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x385F_17 {
            get {
                return ResourceManager.GetString("ERRMSG_0x385F_17", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3860_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3860_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3860_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3860_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3860_17 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3860_17", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3861_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3861_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A0_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A0_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A1_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A1_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A2_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A2_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A3_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A3_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A4_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A4_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A5_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A5_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38A6_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38A6_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38B0_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38B0_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38B1_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38B1_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38C0_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38C0_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38C1_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38C1_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38C2_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38C2_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38C3_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38C3_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38C4_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38C4_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38D0_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38D0_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38D1_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38D1_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38D2_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38D2_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38D3_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38D3_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38E0_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38E0_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x38E1_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x38E1_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3901_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3901_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3902_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3902_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3903_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3903_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3904_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3904_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3905_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3905_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3906_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3906_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3A01_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3A01_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3A02_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3A02_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3A03_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3A03_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3A04_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3A04_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3B01_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3B01_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3B02_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3B02_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3B03_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3B03_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3C01_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3C01_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3C02_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3C02_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3C03_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3C03_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3C04_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3C04_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3C05_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3C05_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3C06_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3C06_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CC0_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CC0_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CC3_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CC3_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CC8_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CC8_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CC9_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CC9_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CCA_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CCA_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CCB_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CCB_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x3CCD_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x3CCD_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4103_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4103_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4104_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4104_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4106_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4106_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x410F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x410F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4113_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4113_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4113_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4113_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4114_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4114_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4116_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4116_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411B_09 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411B_09", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411B_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411B_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x411F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x411F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x420B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x420B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x420B_10 {
            get {
                return ResourceManager.GetString("ERRMSG_0x420B_10", resourceCulture);
            }
        }

        internal static string ERRMSG_0x420B_17 {
            get {
                return ResourceManager.GetString("ERRMSG_0x420B_17", resourceCulture);
            }
        }

        internal static string ERRMSG_0x420F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x420F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4301_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4301_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4302_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4302_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x430E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x430E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x430F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x430F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4311_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4311_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4312_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4312_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4313_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4313_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4314_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4314_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4315_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4315_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4316_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4316_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4317_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4317_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4318_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4318_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4319_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4319_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x431A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x431A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x431B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x431B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x431C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x431C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x431E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x431E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x431F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x431F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4321_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4321_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4322_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4322_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x432E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x432E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x432F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x432F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x43FF_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x43FF_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4401_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4401_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4411_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4411_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4421_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4421_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4422_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4422_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x4FFF_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x4FFF_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5101_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5101_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5103_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5103_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5104_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5104_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5105_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5105_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5111_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5111_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5112_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5112_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5113_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5113_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5113_01 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5113_01", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5114_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5114_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5115_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5115_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5121_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5121_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5122_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5122_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5123_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5123_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5124_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5124_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5125_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5125_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5131_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5131_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5141_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5141_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5142_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5142_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5143_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5143_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5144_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5144_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5145_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5145_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5146_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5146_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5148_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5148_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5149_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5149_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x514A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x514A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x514B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x514B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x514C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x514C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x514D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x514D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5151_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5151_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5152_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5152_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5153_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5153_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5154_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5154_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5155_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5155_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5161_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5161_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5162_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5162_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5163_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5163_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x516A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x516A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x516B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x516B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x516C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x516C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x516D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x516D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5171_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5171_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5172_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5172_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5173_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5173_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5181_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5181_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5182_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5182_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5183_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5183_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5184_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5184_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5185_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5185_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5186_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5186_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5187_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5187_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5191_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5191_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5192_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5192_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5193_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5193_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5194_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5194_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5195_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5195_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5196_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5196_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5197_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5197_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5198_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5198_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5199_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5199_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x519A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x519A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x519B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x519B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x519C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x519C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x51A1_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x51A1_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x51A2_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x51A2_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5501_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5501_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5502_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5502_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5503_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5503_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5504_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5504_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5505_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5505_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5506_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5506_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5507_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5507_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5508_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5508_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5509_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5509_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x550A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x550A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x550B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x550B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x550C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x550C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5601_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5601_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5602_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5602_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5603_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5603_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5604_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5604_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5605_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5605_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5606_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5606_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5607_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5607_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5608_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5608_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5609_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5609_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x560A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x560A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x560B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x560B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x560C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x560C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x560D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x560D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x560E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x560E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x560F_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x560F_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5610_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5610_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5611_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5611_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5612_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5612_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5613_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5613_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5614_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5614_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5615_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5615_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5616_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5616_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5617_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5617_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5618_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5618_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5619_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5619_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x561A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x561A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x561B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x561B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x561C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x561C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x561D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x561D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5711_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5711_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x5801_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x5801_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6101_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6101_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6102_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6102_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6103_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6103_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6201_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6201_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6202_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6202_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6203_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6203_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6204_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6204_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6205_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6205_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6206_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6206_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6207_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6207_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6301_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6301_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6302_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6302_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6303_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6303_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6304_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6304_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6305_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6305_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6306_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6306_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6307_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6307_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6401_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6401_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6402_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6402_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6403_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6403_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6404_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6404_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6405_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6405_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6406_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6406_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6407_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6407_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6501_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6501_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6502_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6502_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6503_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6503_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6504_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6504_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6505_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6505_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6506_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6506_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x6507_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x6507_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x7001_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x7001_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x7002_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x7002_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x7003_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x7003_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x7004_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x7004_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x7006_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x7006_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8100_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8100_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8101_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8101_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8102_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8102_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8103_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8103_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8111_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8111_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8121_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8121_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8122_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8122_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8123_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8123_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8124_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8124_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8125_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8125_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8126_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8126_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8126_09 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8126_09", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8126_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8126_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8127_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8127_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8127_09 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8127_09", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8127_13 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8127_13", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8128_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8128_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8131_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8131_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8132_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8132_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8133_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8133_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8134_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8134_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8135_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8135_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8136_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8136_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8137_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8137_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8138_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8138_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8139_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8139_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x813A_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x813A_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x813B_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x813B_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x813C_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x813C_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x813D_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x813D_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x813E_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x813E_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8151_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8151_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8152_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8152_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8153_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8153_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8154_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8154_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8155_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8155_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8156_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8156_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8161_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8161_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8181_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8181_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8182_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8182_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8183_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8183_00", resourceCulture);
            }
        }

        internal static string ERRMSG_0x8184_00 {
            get {
                return ResourceManager.GetString("ERRMSG_0x8184_00", resourceCulture);
            }
        }
    }
}
