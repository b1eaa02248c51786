using System;

namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    /// <summary>
    /// The attribute information.
    /// </summary>
    internal struct AttributeInfoData
    {
        /// <summary>
        /// The item-level validation rules are all optional: a null nullable field means that check
        /// is not configured, and a null string means no constant or pattern is set.
        /// </summary>
        internal string ConstantsData; //Constant value of the item
        internal decimal? DataTypeCodeData; //Data type code of the item
        internal string ItemKeyData; //Item key
        internal decimal? LowerLimitData; //Lower limit value of the item
        internal decimal? MaxLengthData; //Maximum number of bytes of the item
        internal decimal? MinLengthData; //Minimum number of bytes of the item
        internal string RegularExpressionStrData; //Regular expression
        internal decimal? UpperLimitData; //Upper limit value of the item   
        internal bool OptionData;   //Options

        /// <summary>
        /// Plain field-by-field copy; no range or consistency check is made here, so a minimum
        /// above the maximum passes through unchanged.
        /// </summary>
        internal AttributeInfoData(string itemKey,
                                   decimal? dataType,
                                   string regularExpressionStr,
                                   decimal? minLength,
                                   decimal? maxLength,
                                   decimal? lowerLimit,
                                   decimal? upperLimit,
                                   string constants,
                                   Boolean options)
        {
            ItemKeyData = itemKey;
            DataTypeCodeData = dataType;
            RegularExpressionStrData = regularExpressionStr;
            MinLengthData = minLength;
            MaxLengthData = maxLength;
            LowerLimitData = lowerLimit;
            UpperLimitData = upperLimit;
            ConstantsData = constants;
            OptionData = options;
        }
    }
}
