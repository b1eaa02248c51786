/*
 * Carries the project initialization file path for the user interface layer; it starts as an empty
 * string rather than null.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    public class UserInterfaceParameter
    {
        /// <summary>
        /// プロジェクト初期化ファイル
        /// </summary>
        public string InitialFile { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserInterfaceParameter()
        {
            this.InitialFile = string.Empty;
        }
    }
}
