/*
 * Builds the column values of one trigger condition from an InfoPjdTriggerConditions: the job id
 * is parsed with a 0 fallback, the condition id and the order both come from
 * CheckCommon.GetConditionId on TriggerNo, and a numeric condition type comes from the event text.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト作成用CSVインポート（トリガ条件情報）
    /// </summary>
    internal static class CSVImPjdTriggerConditions
    {
        internal static object GetJobId(InfoBase infoBase)
        {
			InfoPjdTriggerConditions info = infoBase as InfoPjdTriggerConditions;
			object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }

            return rlt;
        }

        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            return 0;
		}
		internal static object GetConditionId(InfoBase infoBase)
		{
			InfoPjdTriggerConditions info = infoBase as InfoPjdTriggerConditions;
			return CheckCommon.GetConditionId( info.TriggerNo );
		}
		internal static object GetOrder(InfoBase infoBase)
		{
			// The order is the condition id itself.
			return GetConditionId(infoBase);
		}

		internal static object GetConditionTypeCode(InfoBase infoBase)
		{
			InfoPjdTriggerConditions info = infoBase as InfoPjdTriggerConditions;
			object rlt;
			// Several texts share a code: PERIOD_OF_TIME and FIXED_TIME both give 2, and HANDSHAKE
			// and MULTIPLE_HANDSHAKE both give 5. A null or unknown text reaches default and gives
			// 0, and every result is a ushort.
			switch( info.EventConditionType)
			{
				case "VALUE_MONITORING":
					rlt = (ushort)1;
					break;
				case "VALUE_CHANGED":
					rlt = (ushort)6;
					break;
				case "PERIOD_OF_TIME":
					rlt = (ushort)2;
					break;
				case "FIXED_TIME":
					rlt = (ushort)2;
					break;
				case "FIXED_CYCLE":
					rlt = (ushort)3;
					break;
				case "MODULE_MONITORING":
					rlt = (ushort)4;
					break;
				case "HANDSHAKE":
                case "MULTIPLE_HANDSHAKE":
					rlt = (ushort)5;
					break;
				default:
					rlt = (ushort)0;
					break;
			}
			return rlt;
		}
	}
}
