/*
 * Byte counts for fixed-size parts of the unit configuration data: header fields, the checksum
 * footer, version bytes, padding, and string or value buffers.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        public static partial class Unit
        {
            // フッタサイズ
            public const Byte CHECKSUM_SIZE = 4;

            // バージョンサイズ
            public const Byte MAJOR_VERSION_SIZE = 1;
            public const Byte MINOR_VERSION_SIZE = 1;

            // パディングサイズ
            public const Byte PADDING_2BYTE = 2;

            // ヘッダサイズ
            public const Byte TABLE_ID_SIZE = 2;
            /// <summary>
            /// TABLE_ID_SIZE plus the three 4-byte fields comes to 2 + 4 + 4 + 4 = 14 bytes of
            /// header.
            /// </summary>
            public const Byte RECORD_NUMBER_SIZE = 4;
            public const Byte RECORD_TOTAL_SIZE_SIZE = 4;
            public const Byte RECORD_SIZE_SIZE = 4;

            // 初期値サイズ
            public const UInt16 LOCALVAR_INITVAL_SIZE = 2048;
            public const UInt16 GLOBALVAR_INITVAL_SIZE = 8192;
            public const UInt16 GLOBALVAR_INITVAL_SIZE_ONESHOT = 1024;

            // ユーザ名・パスワードサイズ
            public const Byte USERNAME_SIZE_BASE64 = 44;
            public const Byte PASSWORD_SIZE_BASE64 = 44;

            // IPアドレスサイズ
            public const Byte IPV4ADDR_SIZE = 16;

            // ホスト名サイズ
            public const Byte HOSTNAME_SIZE = 66;

            // DBのユーザ名・パスワードサイズ
            public const Byte DB_USERNAME_SIZE = 88;
            public const Byte DB_PASSWORD_SIZE = 88;

            // データソース名サイズ
            public const Byte DATASOURCENAME_SIZE = 66;

            // ジョブ名サイズ
            public const Byte JOBNAME_SIZE = 66;

            // プロジェクト情報プロジェクト名サイズ
            public const Byte PROJECT_LAST_UPDATE_SIZE = 16;
            public const UInt16 PROJECT_NAME_SIZE = 202;
            public const UInt16 PROJECT_COMMENT_SIZE = 802;

            // 空のIPアドレスを表す文字列
            public const string IPADDRESS_EMPTY_STRING = "...";

            // テーブル名サイズ
            public const Byte DB_TABLE_NAME_SIZE = 66;

            // ストアドプロシージャ名サイズ
            public const Byte DB_PROCEDURE_NAME_SIZE = 66;

            // ファームウェア更新用パスワードサイズ
            public const Byte FWU_PASSWORD_SIZE = 44;

            // OPD情報インストール先サイズ
            public const Byte RALLEVIK_INSTALLPATH_SIZE = 126;

            // OPD情報ライセンスパスサイズ
            public const Byte RALLEVIK_LICENSEPATH_SIZE = 126;
        }
    }
}
